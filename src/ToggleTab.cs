/*
 * Ties a UIToggle tab to the windows it shows. setActivateWin adds a window to the toggle's
 * UIToggledObjects list and hooks onValueChange. Whenever the toggle flips, onValueChange calls
 * OnShow or OnHide on every listed object that carries a GWindow.
 */
using UnityEngine;

public class ToggleTab : MonoBehaviour {

    public string cur_title = string.Empty;

    public void setActivateWin(GameObject go)
    {
        gameObject.GetComponent<UIToggledObjects>().activate.Add(go);
        EventDelegate.Add(gameObject.GetComponent<UIToggle>().onChange, new EventDelegate.Callback(this.onValueChange));
    }

    public void setSelectTab()
    {
        gameObject.GetComponent<UIToggle>().value = true;
    }

    public virtual void onValueChange()
    {
        // UIToggle.current is the toggle whose change is being dispatched.
        bool isActivate = UIToggle.current.value;
        for (int i = 0; i < gameObject.GetComponent<UIToggledObjects>().activate.Count; i++)
        {
            GWindow win = gameObject.GetComponent<UIToggledObjects>().activate[i].GetComponent<GWindow>();
            if (null != win)
            {
                if (!isActivate)
                {
                    win.OnHide();
                }
                else
                {
                    win.OnShow(null);
                }
            }
           
        }
    }
}
