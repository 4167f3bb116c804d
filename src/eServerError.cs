/// <summary>Server results: negative ones are general faults, 101 and 201 a full card or cabinet inventory.</summary>
public enum eServerError
{
	FAIL_SERVICE_ERROR = -1,
	FAIL_NOT_EXIST_KEY = -2,
	FAIL_INVALID_MESSAGE_TYPE = -3,
	FAIL_INVAIL_MESSAGE = -4,
	FAIL_INVAIL_MESSAGE_PARAM = -5,
	FAIL_NOT_EXIST_MESSAGE_TYPE = -6,
	FAIL_EXIST_MESSAGE_TYPE = -7,
	DB_ERROR = -1000000,
	FAIL_NOT_ENOUGH_INVENTORY_PLAYER = 101,
	FAIL_NOT_ENOUGH_INVENTORY = 201,
}
