/*
 * Three outcomes of a calculation; FEA failure is the zero default value.
 */
namespace PrideZa.Diagnostics
{
    public enum CalculationStatus
    {
        FEA_Failed = 0,
        Check_Failed = 1,
        Check_Succeeded = 2,        
    }
}
