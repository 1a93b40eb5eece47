namespace ElvaRio.Core.Models
{
    public enum LogicOperator
    {
        And = 0,
        Or = 1,
    }
}
