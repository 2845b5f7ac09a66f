/*
 * Lets a GameObject carry one integer, index, set from the Inspector.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class IndexController : MonoBehaviour
{
    public int index;
}
