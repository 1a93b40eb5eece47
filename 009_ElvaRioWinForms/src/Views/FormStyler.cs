namespace ElvaRio.WinForms.Views
{
    /// <summary>The form style Config hands out; FormBase paints its own look, so it holds nothing.</summary>
    public class FormStyler
    {
    }
}
