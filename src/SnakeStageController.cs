/*
 * Holds inspector references to the stage's food, thorn and snake layers, its four edge objects
 * and a quad.
 */
using UnityEngine;

public class SnakeStageController : MonoBehaviour
{ 
    public GameObject m_food_layer;
    public GameObject m_thorn_layer;
    public GameObject m_snake_layer;
    public GameObject m_bottom_go;
    public GameObject m_top_go;
    public GameObject m_left_go;
    public GameObject m_right_go;
    public GameObject m_quad_go;
}
