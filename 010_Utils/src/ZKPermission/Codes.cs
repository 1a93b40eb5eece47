/*
 * Declares the Codes enumeration in the ZKPermission namespace: twenty members valued 0 through
 * 19, followed by a Count member.
 */
namespace ZKPermission
{
	/// <summary>
	/// 变量名与枚举值关联关系
	/// </summary>
	public enum Codes
	{
		/// <summary>
		/// Values start at 0 and rise by one with no gaps, so each member's value equals its
		/// position in the list.
		/// </summary>
		CRm74oUA5dyKTqTj04chOZFVDoufFDzj = 0,
		f3ehbfFAGZszLb1OYuDcQ1fUWOkMC5rm = 1,
		YCmpiXv7n4gPTFW7F7XL2g7RMLjhfieq = 2,
		QSSOobqUueI0PeVAWSCh5KQRBFFEtGsx = 3,
		au4gRWKYHPX8qShwJ98ZsReKooXbftYX = 4,
		kYqZllRvoKaDAL18IJOaT0dG0e4rijbS = 5,
		zQgC4SVWgq0dyNgyY9CTmljkLGcp5LFK = 6,
		VeyFD4vk6UsI4J6pxIlHIuFEaMTeKklH = 7,
		uPIDaVeHYRx6uU0ibgnDYmufbLzQ981h = 8,
		K8JnwO5UF4Qhx7cZqaYZulKhvXOzL0Yl = 9,
		a1g6PL1K2upgEKdCt5yf5IMyqUeNKlKQ = 10,
		u16pIHlIr8nxXXy8m3TAvRBxafcbJ9oF = 11,
		KlBXWpFzUQ27uDgF4Bjgupc8byEzijNi = 12,
		DvTiJGWPPoe1LCUVazQyAVPbNW0GyUtm = 13,
		rJ4cRV7oqemZRMjlslqyjDGmfLBWOXzC = 14,
		p6oYdsVg5enPimsPOBEGnfiDhr6ULnQH = 15,
		EvIh1tTjBKHmwGQUaE3LTOBDomnkFAxH = 16,
		E2iJKrrAn9ArpmJIgc7SUpBqgEHgFpNo = 17,
		ncCNm5wUNZONh4EgYfjV21cchuBFHuu3 = 18,
		wpAfkvc3Dp384KJ8U6ndCbwiTEngoYql = 19,
		/// <summary>
		/// Count is 20, the number of members above it; a new member must go before Count, and
		/// Count must be raised to match.
		/// </summary>
		Count = 20
	}
}
