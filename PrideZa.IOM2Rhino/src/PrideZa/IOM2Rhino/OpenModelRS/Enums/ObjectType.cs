/*
 * Two kinds with fixed values: Model is 0, Connection is 1.
 */
namespace PrideZa.IOM2Rhino.OpenModelRS.Enums
{
    public enum ObjectType
    {
        Model = 0,
        Connection = 1
    }
}
