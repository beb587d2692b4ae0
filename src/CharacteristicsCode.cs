/*
 * Enumerates thermophysical characteristic codes with explicit hexadecimal values; NONE is 0x001,
 * so this enum's zero default matches no named member.
 */
namespace HeatExchange
{
    /// <summary>
    /// Коды теплофизических характеристик
    /// </summary>
	public enum CharacteristicsCode
	{
        NONE = 0x001,
        ro = 0x011,
	    ro_p = 0x003,
        mu = 0x012,
        mu_p = 0x005,
        c_p = 0x009,
        r = 0x00C,
        T = 0x00D,
		sigma = 0x015,
		lambda = 0x013,
		lambda_p = 0x007,
		c = 0x014,
        P = 0x018,
		beta = 0x016,
        beta_p = 0x01E,
		Rz = 0x19,
	}
}
