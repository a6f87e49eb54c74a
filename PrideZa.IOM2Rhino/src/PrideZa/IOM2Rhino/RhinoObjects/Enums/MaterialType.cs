/*
 * Material kinds numbered 0 to 5, with None set apart at 100.
 */
namespace PrideZa.IOM2Rhino.RhinoObjects.Enums
{
    public enum MaterialType
    {
        Concrete,
        Steel,
        Reinforcement,
        BoltGrade,
        Welding,
        Prestress,
        None = 100
    }
}
