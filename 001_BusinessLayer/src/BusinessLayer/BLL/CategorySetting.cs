/*
 * Four categories numbered from one, so the default value zero names none.
 */
namespace BusinessLayer.BLL
{
   public enum CategorySetting
    {
     PaymentVoucher=1,GeneratVoucher=2,DeAttendanceit=3, Loan=4
    }
}
