/// <summary>Building columns of the association building record that give the EXP and SP buffs.</summary>
public enum eILSAssociationBuildingInfo
{
	EXP_Status = (int)eILSMSGAssociationBuildingInfo.TrainingCenter,
	EXP_BuffValue = (int)eILSMSGAssociationBuildingInfo.TrainingCenterTime,
	SP_Status = (int)eILSMSGAssociationBuildingInfo.TicketOffice,
	SP_BuffValue = (int)eILSMSGAssociationBuildingInfo.TicketOfficeTime,
}
