/*
 * Shows a highlight while this object is pressed. On release it hides the highlight and shows
 * Giantwheel, and it destroys itself when released over the icon with _destroyOnClick set.
 */
using UnityEngine;

public class IconHighlight : MonoBehaviour
{
    public GameObject _highlight;
    private bool _clicked = false;

    public bool _destroyOnClick;
    public GameObject Giantwheel;

    void Start()
    {
        if (_highlight != null)
        {
            _clicked = false;
            _highlight.SetActive(false);
        }

        if (Giantwheel != null)
        {
            Giantwheel.SetActive(false);
        }
    }

    void LateUpdate()
    {
        // This handles a release off the icon, which OnMouseUpAsButton does not receive, and it
        // also reveals Giantwheel then.
        if (_clicked && Input.GetMouseButtonUp(0))
        {
            _clicked = false;
            _highlight.SetActive(false);

            if (Giantwheel != null)
            {
                Giantwheel.SetActive(true);
            }
        }

    }
    void OnMouseDown()
    {
        _clicked = true;
        _highlight.SetActive(true);
    }

    void OnMouseUpAsButton()
    {
        _highlight.SetActive(false);

        if (Giantwheel != null)
        {
            Giantwheel.SetActive(true);
        }

        if (_destroyOnClick)
        {
            Destroy(this.gameObject);
        }


    }
}
