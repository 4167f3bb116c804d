/*
 * Fills one squad slot with its 1-based number and adds the localized "select" label for entry
 * slots. The row button and the delete button both carry the order as parameter. Entry slots hide
 * the delete button and switch their toggle on.
 */
using ILoveSoccer;
using UnityEngine;

public class ILSCtrlItemSquad : ILSCtrl
{
		public UILabel m_lblName;
		public ILSButtonMessage m_trmDelete;

		public void SetData(int order, bool isEntries)
		{
      if(isEntries)
      {
        m_lblName.text = string.Format("{0} ({1})", order + 1,ILSSingleton<ILSDataManager>.inst.GetString("label", "select"));
      }
      else
      {
        m_lblName.text = string.Format("{0}", order + 1);
      }

      ILSButtonMessage tempbtn = this.gameObject.GetComponent<ILSButtonMessage>();	
      tempbtn.parameter = order;
			m_trmDelete.parameter = order;
			
			m_trmDelete.gameObject.SetActive(!isEntries);

			if(isEntries)
			{
				UIToggle toggle = this.gameObject.GetComponent<UIToggle>();
				if (toggle)
				{
					toggle.value = true;
				}
			}
		}	
}
