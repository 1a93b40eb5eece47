namespace Attendance.BLL
{
    /// <summary>
    /// The types of errors that can occur
    /// </summary>
    public enum ErrorStates
    {
        Error,
        Success,
        Failure,
        Cancelled
    }

    public enum eAccountTypes
    {
        DEAttendanceIT = 1,
        LOAN,
    }

    /// <summary>
    /// Softwate Register: Type of Software
    /// </summary>
    public enum SoftwareType
    {
        Demo = 1,
        Licensed
    }

    /// <summary>
    /// Software category
    /// </summary>
    public enum CategorySetting
    {
        PaymentVoucher = 1,
        /// <summary>
        /// GeneratVoucher is implicitly 2, DeAttendanceit is pinned to 3, and Loan follows as 4.
        /// </summary>
        GeneratVoucher,
        DeAttendanceit= 3,
        Loan
    }

    /// <summary>
    /// Selected Option from Form
    /// </summary>
    public enum OpenForm
    {
        /// <summary>
        /// No explicit start, so TrialBalanceG is 0 and PaymentVoucher is 6.
        /// </summary>
        TrialBalanceG,
        TrialBalanceA,
        IncomExpen,
        BalanceSheet,
        Ledger,
        Voucher,
        PaymentVoucher
    }

    /// <summary>
    /// Voucher type for Payment Voucher
    /// </summary>
    public enum ePayReceive
    {
        Pay = 1,
        Receive,
        /// <summary>
        /// Receive_Bank is 3 and Pay_Bank is 4, following Pay = 1.
        /// </summary>
        Receive_Bank,
        Pay_Bank
    }

    /// <summary>
    /// Display Setting for Trial Balance for Generating Voucher and Payment Voucher
    /// </summary>
    public enum DispalySetting
    {
        CashAndHand = 1,
        CashAndBank,
        CashAccount,
        Payable_DR,
        Payable_CR,
        Paid_DR,
        Paid_CR
    }

    public enum ePurchaseType
    {
        PURCHASE,
        PURCHASE_RETURN,
        OPENING_STOCK
    }

    public enum eSalesType
    {
        SALES,
        SALES_RETURN,
        STOCK_SETTLEMENT
    }

    public enum eOpenType
    {
        New = 1,
        Edit
    }

    public enum eMemberTypes
    {
        PERSON = 1,
        GROUP,
        ORGANISATION
    }

    public enum eQueryTypes
    {
        Insert = 1,
        Update
    }

    public enum eDeAttendanceitOpenTypes
    {
        DeAttendanceit = 1,
        DeAttendanceitAcOpening
    }

    public enum eLoanInterestType
    {
        Fix = 1,
        Deminishing,
        PMT
    }

    public enum esearchBY
    {
        /// <summary>
        /// Values run 1 to 4, so 0 matches no member.
        /// </summary>
        New = 1,
        Old,
        Cheque,
        TransID,
    }
}
