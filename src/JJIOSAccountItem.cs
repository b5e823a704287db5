/*
 * Stores one raw login name and shows its display form from JJIOSAccountVO.showLoginName in the
 * label whenever s_phone is set.
 */
using UnityEngine;



public class JJIOSAccountItem : MonoBehaviour
{

    public UILabel m_txt_phone;

    private string m_s_phone = string.Empty;


    public string s_phone
    {
        get
        {
            return this.m_s_phone;
        }
        set
        {
            m_s_phone = value;
            m_txt_phone.text = JJIOSAccountVO.showLoginName(m_s_phone);
        }
    }
  
}
