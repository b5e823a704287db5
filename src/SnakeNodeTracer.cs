/*
 * Makes each snake node trail the node given to init: a head takes its heading from its own
 * frame-to-frame movement, and every node with a predecessor pushes a target point along that
 * predecessor's heading once the gap reaches onelen, then eases toward it.
 */
using UnityEngine;
public class SnakeNodeTracer : MonoBehaviour
{
    SnakeNodeTracer tracer;

    public bool ishead;
    public Vector2 dir=new Vector2();
    public float onelen=2;
    public Vector2 target=new Vector2();
    public Vector2 lastTarget=new Vector2();
    Vector2 lastpos = new Vector2();
    /// <summary>
    /// Until this runs, move returns at once and the node stays put.
    /// </summary>
    public void init(SnakeNodeTracer prenode)
    {
        tracer = prenode;
        target = lastTarget = transform.position;
    }
    // Use this for initialization
    void Start()
    {
    }
    public void move()
    {
        if (tracer == null) return;
        float dis = Vector2.Distance(tracer.transform.position, this.transform.position);
        if (dis >= onelen)
        {
            // With onelen 2 and a gap of 2.5, the target moves 0.5 along the predecessor's
            // heading, which keeps nodes about onelen apart.
            target = lastTarget + (dis - onelen) * tracer.dir;
            lastTarget = target;
            Debug.Log(target.x + " " + target.y);
            dir = target - new Vector2(this.transform.position.x, this.transform.position.y);
            dir.Normalize();
        }
        this.transform.position = Vector2.Lerp(this.transform.position, target, Time.deltaTime*18);
    }
    // Update is called once per frame
    void Update()
    {
        if(ishead){
        if (transform.position.x != lastpos.x || transform.position.y != lastpos.y)
        {
            dir = new Vector2(transform.position.x, transform.position.y) - lastpos;
            dir.Normalize();
            lastpos = transform.position;
        }
        } 
        move();
    }
}
