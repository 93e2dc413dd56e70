/*
 * Moves a catcher along x under the mouse, kept inside the screen, and rewards each caught ball
 * with 5 points and a short effect.
 */
using UnityEngine;

public class HatController : MonoBehaviour
{
    private Rigidbody2D rb;
    private float xMax;
    private float half_Hat;
    public GameObject effect;

  void Start() {
    // 获取 Rigidbody 组件
    rb = this.gameObject.GetComponent<Rigidbody2D>();
    // 获取游戏最大范围
    Vector3 upperCorner = new Vector3(Screen.width,0,0);
    Vector3 targetWidth = Camera.main.ScreenToWorldPoint(upperCorner);
    xMax = targetWidth.x;
    // 减去自身宽度一半
    half_Hat = this.gameObject.GetComponent<Renderer>().bounds.extents.x;
    // Subtracting the half width keeps the hat's edge, not its centre, at the screen edge.
    xMax -= half_Hat;
  }

  void FixedUpdate() {
    // The hat is moved through its Rigidbody2D each physics step, with y fixed at -6.5.
    float moveTo = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
    // 在范围内随鼠标在 X 轴上移动
    rb.MovePosition(new Vector3 (Mathf.Clamp(moveTo,-xMax, xMax), -6.5f, 0));
  }

  private void OnTriggerEnter2D(Collider2D collision) {

        if (collision.tag == "Ball")
        {
            GameController.instance.isOverTag = true;
            Destroy(collision.gameObject);

            // The effect is parented to the hat and centred on it, then destroyed after 2 seconds.
            GameObject go = Instantiate(effect, transform);
            go.transform.localPosition = new Vector3(0, 0, 0);
            Destroy(go,2);

            GameController.instance.addScore(5);
        }
  }
}
