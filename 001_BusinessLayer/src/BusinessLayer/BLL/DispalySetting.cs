/*
 * Seven display settings numbered one to seven, so the default zero is unnamed.
 */
namespace BusinessLayer.BLL
{
   public enum DispalySetting
    {
        CashAndHand=1,
        CashAndBank=2,
        CashAccount=3,
        Payable_DR=4,
        Payable_CR=5,
        Paid_DR=6,
        Paid_CR=7,
    }
}
