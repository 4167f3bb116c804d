/// <summary>Training camp columns of the player record; slot n is AddtionalOffset * n after slot 0.</summary>
public enum ePlayerData
{
	CardType = (int)eILSMSGPlayer.CardType,
	Grade = (int)eILSMSGPlayer.Grade,
	TrainingUpDateTime = (int)eILSMSGPlayer.TrainingCampCool,
	Slot1Country = (int)eILSMSGPlayer.TrainingCamp1,
	SocketUpDateTime0 = (int)eILSMSGPlayer.TrainingCampAd1,
	Slot1Upgraded = (int)eILSMSGPlayer.TrainingCampPn1,
	Socket1CardID = (int)eILSMSGPlayer.TrainingCampSocket1,
	Slot2Country = (int)eILSMSGPlayer.TrainingCamp2,
	Slot3Country = (int)eILSMSGPlayer.TrainingCamp3,
	AddtionalOffset = (int)eILSMSGPlayer.TrainingCamp2 - (int)eILSMSGPlayer.TrainingCamp1,
}
