namespace ElvaRio.WinForms
{
    /// <summary>A call without arguments, as passed to Control.Invoke.</summary>
    public delegate void SimpleDelegate();
}
