/*
 * Declares the business layer's option sets as enums. Most are numbered from one, so an unset
 * value of zero names no member of those enums.
 */
namespace BusinessLayer.BLL
{
    public enum esearchBY
    {
        New = 1,
        Old = 2,
        Cheque = 3,
        TransID = 4
    }
    public enum eLoanInterestType
    {
        Fix = 1,
        Deminishing = 2,
        PMT = 3
    }
    public enum eQueryTypes
    {
        Insert = 1,
        Update = 2
    }
    public enum eMemberTypes
    {
        PERSON = 1,
        GROUP = 2,
        ORGANISATION = 3
    }

    public enum eAccountTypes
    {
        DEAttendanceIT = 1,
        LOAN = 2
    }
    public enum eDeAttendanceitOpenTypes
    {
        DeAttendanceit = 1,
        DeAttendanceitAcOpening = 2
    }
    public enum eOpenType
    {
        New = 1,
        Edit = 2
    }
    public enum ePayReceive
    {
        Pay = 1,
        Receive = 2,
        Receive_Bank = 3,
        Pay_Bank = 4
    }
    public enum SoftwareType
    {
        Demo = 1,
        Licensed = 2
    }
    public enum OpenForm
    {
        /// <summary>
        /// Numbered from zero, unlike most enums here, so an unset OpenForm equals TrialBalanceG.
        /// </summary>
        TrialBalanceG=0, TrialBalanceA=1, IncomExpen=2,BalanceSheet=3, Ledger=4, Voucher=5, PaymentVoucher=6
    }
    public enum ePurchaseType
    {
        /// <summary>
        /// Zero is PURCHASE, so an unset ePurchaseType reads as a purchase.
        /// </summary>
        PURCHASE=0, PURCHASE_RETURN=1, OPENING_STOCK=2
    }
    public enum eSalesType
    {
        /// <summary>
        /// Zero is SALES, so an unset eSalesType reads as a sale.
        /// </summary>
        SALES = 0, SALES_RETURN = 1, STOCK_SETTLEMENT = 2
    }
}
