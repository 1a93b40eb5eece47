/*
 * Contract for objects that apply their own style through SetStyle.
 */
namespace ElvaRio.Core.Views
{
    public interface IStyle
    {
        void SetStyle();
    }
}
