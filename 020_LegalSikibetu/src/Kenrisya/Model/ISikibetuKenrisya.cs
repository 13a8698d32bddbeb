/*
 * Three string properties that TSJTodokedeData.DataSetSikibetuTeikyou fills from its fields.
 */
namespace Legal.Sikibetu.Kenrisya.Model
{
    public interface ISikibetuKenrisya
    {
        string KeinrisyaJuusyo { get; set; }
        string KenrisyaSimei { get; set; }
        string KenrisyaBirthDate { get; set; }
    }
}
