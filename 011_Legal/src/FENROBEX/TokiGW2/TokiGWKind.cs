/*
 * Two-valued kind: PROPERTY or COMMERCE; nothing else is defined.
 */
namespace Legal.FENROBEX.TokiGW2
{
    // 所在地番検索画面or商業登記に関する情報
    public enum TokiGWKind 
    {
        PROPERTY,
        COMMERCE,
    }
}
