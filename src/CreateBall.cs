/*
 * Spawns a ball at a random x within ±12 and height 11.5 each time curTime reaches interval, and
 * spawns faster as the score passes each level's threshold.
 */
using System;
using UnityEngine;

public class CreateBall : MonoBehaviour
{
    private float maxX = 12;
    private float initY = 11.5f;
    public GameObject ballPrefab;

    public float interval = 1;
    public float curTime;

    void Start()
    {

    }

    void Update()
    {
        curTime += Time.deltaTime;
        if (curTime >= interval)
        {
            Instantiate(ballPrefab, new Vector3( UnityEngine.Random.Range(-maxX, maxX), initY, 0), Quaternion.identity);
            curTime = 0;
        }


        // At level 1, a score above 1000 raises the level to 2 and cuts the interval from 1 to 0.2
        // seconds.
        if (GameController.instance.scoreInt > GameController.instance.level * 1000)
        {
            GameController.instance.level++;
            interval *= 0.2f;
        }

    }
}
