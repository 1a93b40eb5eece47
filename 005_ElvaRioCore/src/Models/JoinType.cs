/*
 * Kinds of SQL join; Left is another name for LeftJoin.
 */
namespace ElvaRio.Core.Models
{
    public enum JoinType
    {
        InnerJoin = 0,
        OuterJoin = 1,
        LeftJoin = 2,
        RightJoin = 3,
        Left = LeftJoin
    }
}
