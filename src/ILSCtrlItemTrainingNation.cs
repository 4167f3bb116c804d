/*
 * Fills one national-team training row: a flag sprite and name keyed by nation number, the
 * advantage and penalty ability names, the period in hours, and the price in SP with grouped
 * digits.
 */
using ILoveSoccer;

public class ILSCtrlItemTrainingNation : ILSCtrl
{
		public UISprite m_sprNation; // 대표팀 이미지 
		public UILabel m_lblNation; // 대표팀 이름 
		public UILabel m_lblAdven; // 특성(어드밴티지)
		public UILabel m_lblPanal; // 특성(페널티)
		public UILabel m_lblPeriod; // 기간 
		public UILabel m_lblPrice; // 가격 

		public void SetData(sDataTraining data)
		{
			m_sprNation.spriteName = string.Format("{0}", data.iNation);
			m_lblNation.text = string.Format("{0}", ILSSingleton<ILSDataManager>.inst.GetString("nation", data.iNation));
			// Ability numbers in the data are 1-based, so 1 is subtracted for the string lookup;
			// NGUI color tags give the advantage a red up-arrow and the penalty a blue down-arrow.
			m_lblAdven.text = string.Format("{0}[FF3333]▲[-]", ILSSingleton<ILSDataManager>.inst.GetString("ability", data.iAdven-1));
			m_lblPanal.text = string.Format("[3333FF]▼[-]{0}", ILSSingleton<ILSDataManager>.inst.GetString("ability", data.iPanal-1));
			m_lblPeriod.text = string.Format("{0}{1}", data.iPerid,  ILSSingleton<ILSDataManager>.inst.GetString("time", "hour"));
			m_lblPrice.text = string.Format("{0:n0} SP", data.iPrice);
		}	
}
