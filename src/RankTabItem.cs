/*
 * Sets up a ranking tab toggle whose rank_type setter chooses a localized title for that ranking
 * kind, stores it in the inherited cur_title and writes it to the tab label.
 */
using UnityEngine;

public class RankTabItem : ToggleTab
{
    public UILabel m_txt_title;
    private rankType m_rank_type;

    public rankType rank_type
    {
        get
        {
            return this.m_rank_type;
        }
        set
        {
            this.m_rank_type = value;
            // A rankType without a case here leaves cur_title as it was, and the label is still
            // rewritten with that earlier title.
            switch (this.m_rank_type)
            {
                case rankType.lv:
                    this.cur_title = Lang.Get("lv_tip");
                    break;
                case rankType.win:
                    this.cur_title = Lang.Get("rank_win_tip");
                    break;
                case rankType.weight:
                    this.cur_title = Lang.Get("weight_tip");
                    break;
                case rankType.mei_li:
                    this.cur_title = Lang.Get("m_zan_mlb_tip");
                    break;
                case rankType.kill:
                    this.cur_title = Lang.Get("kill_tip");
                    break;
                case rankType.fans:
                    this.cur_title = Lang.Get("m_fans_tab_tip");
                    break;
                case rankType.flower:
                    this.cur_title = Lang.Get("m_flower_tab_thb_tip");
                    break;
                case rankType.duanwei:
                    this.cur_title = Lang.Get(Lang.m_duanwei);
                    break;
            }
            this.m_txt_title.text = this.cur_title;
        }
    }
}
