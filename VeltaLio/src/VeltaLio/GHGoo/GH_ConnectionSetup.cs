/*
 * Wraps a ConnectionSetup from SyneLin.OpenModel as Grasshopper goo and exposes each of its
 * settings as a property that reads through to the wrapped object. Getters fall back to a fixed
 * default whenever no object is wrapped. Setters write straight into the wrapped object, so reads
 * work on an empty wrapper but writes need a ConnectionSetup in Value. The GHProperty attribute on
 * each property carries a flag and a description, which GenerateDocumentation collects by
 * reflection into a plain-text list. Nested steel settings are exposed through a GH_SteelSetup
 * wrapper that is built on each read.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using VeltaLio.GHGoo.Tools;
using System.Reflection;
using System.Text;

namespace VeltaLio.GHGoo;

/// <summary>
/// Value is the wrapped ConnectionSetup inherited from GH_Goo. A null Value is the case IsValid
/// reports as invalid, and it is also the case in which every getter returns its fallback.
/// </summary>
public class GH_ConnectionSetup : GH_Goo<ConnectionSetup>
{
    /// <summary>
    /// Fallback defaults live only in these getters and are never stored. Reading MinSize on an
    /// empty wrapper gives 0.01, but a ConnectionSetup assigned later keeps whatever MinSize it
    /// already carries.
    /// </summary>
    [GHProperty(true, "This property represents the minimum size of something.")]
    public double MinSize
    {
        // Value?.MinSize is null only when Value is null, and ?? then supplies 0.01. With a
        // wrapped setup whose MinSize is 0.02, the getter returns 0.02.
        get { return Value?.MinSize ?? 0.01; }
        // Writes to the wrapped instance itself, so every holder of the same ConnectionSetup
        // reference sees the new value. Value must be non-null before this runs.
        set { Value.MinSize = value; }
    }

    [GHProperty(true, "This property represents the maximum size of something.")]
    public double MaxSize
    {
        get { return Value?.MaxSize ?? 0.05; }
        set { Value.MaxSize = value; }
    }

    [GHProperty(true, "This property represents the number of elements.")]
    public int NumElement
    {
        get { return Value?.NumElement ?? 8; }
        set { Value.NumElement = value; }
    }

    [GHProperty(true, "This property represents the number of elements in RHS.")]
    public int NumElementRhs
    {
        get { return Value?.NumElementRhs ?? 16; }
        set { Value.NumElementRhs = value; }
    }

    [GHProperty(true, "This property represents the number of elements on plates.")]
    public int NumElementPlate
    {
        get { return Value?.NumElementPlate ?? 20; }
        set { Value.NumElementPlate = value; }
    }

    [GHProperty(true, "This property represents the warning check level.")]
    public double WarnCheckLevel
    {
        get { return Value?.WarnCheckLevel ?? 0.95; }
        set { Value.WarnCheckLevel = value; }
    }

    [GHProperty(true, "This property represents the optimal check level.")]
    public double OptimalCheckLevel
    {
        get { return Value?.OptimalCheckLevel ?? 0.6; }
        set { Value.OptimalCheckLevel = value; }
    }

    [GHProperty(true, "This property represents the limit plastic strain.")]
    public double LimitPlasticStrain
    {
        get { return Value?.LimitPlasticStrain ?? 0.05; }
        set { Value.LimitPlasticStrain = value; }
    }

    [GHProperty(true, "This property represents the warning plastic strain.")]
    public double WarnPlasticStrain
    {
        get { return Value?.WarnPlasticStrain ?? 0.03; }
        set { Value.WarnPlasticStrain = value; }
    }

    [GHProperty(true, "This property represents the division of surface of CHS.")]
    public int DivisionOfSurfaceOfCHS
    {
        get { return Value?.DivisionOfSurfaceOfCHS ?? 24; }
        set { Value.DivisionOfSurfaceOfCHS = value; }
    }

    [GHProperty(true, "This property represents the division of arcs of RHS.")]
    public int DivisionOfArcsOfRHS
    {
        get { return Value?.DivisionOfArcsOfRHS ?? 3; }
        set { Value.DivisionOfArcsOfRHS = value; }
    }

    [GHProperty(true, "This property represents whether to stop at limit strain.")]
    public bool StopAtLimitStrain
    {
        get { return Value?.StopAtLimitStrain ?? false; }
        set { Value.StopAtLimitStrain = value; }
    }

    [GHProperty(true, "This property represents the anchor length for stiffness.")]
    public int AnchorLengthForStiffness
    {
        get { return Value?.AnchorLengthForStiffness ?? 8; }
        set { Value.AnchorLengthForStiffness = value; }
    }

    [GHProperty(true, "This property represents the joint beta factor.")]
    public double JointBetaFactor
    {
        get { return Value?.JointBetaFactor ?? 0.67; }
        set { Value.JointBetaFactor = value; }
    }

    [GHProperty(true, "This property represents the number of iterations.")]
    public int NumberIterations
    {
        get { return Value?.NumberIterations ?? 15; }
        set { Value.NumberIterations = value; }
    }

    [GHProperty(true, "This property represents the effective area stress coefficient.")]
    public double EffectiveAreaStressCoeff
    {
        get { return Value?.EffectiveAreaStressCoeff ?? 0.1; }
        set { Value.EffectiveAreaStressCoeff = value; }
    }

    [GHProperty(true, "This property represents the effective area stress coefficient for AISC.")]
    public double EffectiveAreaStressCoeffAISC
    {
        get { return Value?.EffectiveAreaStressCoeffAISC ?? 0.1; }
        set { Value.EffectiveAreaStressCoeffAISC = value; }
    }

    [GHProperty(true, "This property represents the friction coefficient.")]
    public double FrictionCoefficient
    {
        get { return Value?.FrictionCoefficient ?? 0.25; }
        set { Value.FrictionCoefficient = value; }
    }

    [GHProperty(true, "This property represents the number of iteration steps to evaluate analysis divergence.")]
    public int Mdiv
    {
        get { return Value?.Mdiv ?? 3; }
        set { Value.Mdiv = value; }
    }

    [GHProperty(true, "This property represents the method of evaluation of stress in welds.")]
    public WeldEvaluation WeldEvaluationData
    {
        // With nothing wrapped, weld evaluation reads as HuberMises.
        get { return Value?.WeldEvaluationData ?? WeldEvaluation.HuberMises; }
        set { Value.WeldEvaluationData = value; }
    }

    [GHProperty(true, "This property represents the partial safety factor of installation safety.")]
    public double GammaInst
    {
        get { return Value?.GammaInst ?? 1.2; }
        set { Value.GammaInst = value; }
    }

    [GHProperty(true, "This property represents the partial safety factor of concrete.")]
    public double GammaC
    {
        get { return Value?.GammaC ?? 1.5; }
        set { Value.GammaC = value; }
    }

    [GHProperty(true, "This property represents the member length ratio.")]
    public double MemberLengthRatio
    {
        // The int literal 2 is widened by the ?? expression, so the fallback is 2.0.
        get { return Value?.MemberLengthRatio ?? 2; }
        set { Value.MemberLengthRatio = value; }
    }

    [GHProperty(true, "This property represents whether to check detailing.")]
    public bool CheckDetailing
    {
        get { return Value?.CheckDetailing ?? false; }
        set { Value.CheckDetailing = value; }
    }

    [GHProperty(true, "This property represents whether the system is braced.")]
    public bool BracedSystem
    {
        get { return Value?.BracedSystem ?? false; }
        set { Value.BracedSystem = value; }
    }

    [GHProperty(true, "This property represents the distance between bolts.")]
    public double DistanceBetweenBolts
    {
        get { return Value?.DistanceBetweenBolts ?? 2.2; }
        set { Value.DistanceBetweenBolts = value; }
    }

    [GHProperty(true, "This property represents the distance between bolts and edge.")]
    public double DistanceBetweenBoltsEdge
    {
        get { return Value?.DistanceBetweenBoltsEdge ?? 1.2; }
        set { Value.DistanceBetweenBoltsEdge = value; }
    }

    [GHProperty(true, "This property represents the distance diameter between BP.")]
    public double DistanceDiameterBetweenBP
    {
        get { return Value?.DistanceDiameterBetweenBP ?? 4; }
        set { Value.DistanceDiameterBetweenBP = value; }
    }

    [GHProperty(true, "This property represents whether to apply cone breakout check.")]
    public ConeBreakoutCheckType ApplyConeBreakoutCheck
    {
        // Although the description is worded as a yes/no choice, this is an enum, and its fallback
        // is ConeBreakoutCheckType.Plain.
        get { return Value?.ApplyConeBreakoutCheck ?? ConeBreakoutCheckType.Plain; }
        set { Value.ApplyConeBreakoutCheck = value; }
    }

    [GHProperty(true, "This property represents whether to apply bearing check.")]
    public bool BearingCheck
    {
        get { return Value?.BearingCheck ?? false; }
        set { Value.BearingCheck = value; }
    }

    [GHProperty(true, "This property represents the bearing angle.")]
    public double BearingAngle
    {
        get { return Value?.BearingAngle ?? 0.4637339822548933; }
        set { Value.BearingAngle = value; }
    }

    [GHProperty(true, "This property represents the decreasing Ftrd of anchors.")]
    public double DecreasingFtrd
    {
        get { return Value?.DecreasingFtrd ?? 0.85; }
        set { Value.DecreasingFtrd = value; }
    }

    [GHProperty(true, "This property represents the preloaded bolts safety factor.")]
    public double GammaM3
    {
        get { return Value?.GammaM3 ?? 1.25; }
        set { Value.GammaM3 = value; }
    }

    [GHProperty(true, "This property represents the pretension force fpc.")]
    public double PretensionForceFpc
    {
        get { return Value?.PretensionForceFpc ?? 0.7; }
        set { Value.PretensionForceFpc = value; }
    }

    [GHProperty(true, "This property represents the friction coefficient for Pbolt.")]
    public double FrictionCoefficientPbolt
    {
        get { return Value?.FrictionCoefficientPbolt ?? 0.3; }
        set { Value.FrictionCoefficientPbolt = value; }
    }

    [GHProperty(true, "This property represents the extension length ratio for open sections.")]
    public double ExtensionLengthRationOpenSections
    {
        get { return Value?.ExtensionLengthRationOpenSections ?? 0.5; }
        set { Value.ExtensionLengthRationOpenSections = value; }
    }

    [GHProperty(true, "This property represents the extension length ratio for close sections.")]
    public double ExtensionLengthRationCloseSections
    {
        get { return Value?.ExtensionLengthRationCloseSections ?? 0.5; }
        set { Value.ExtensionLengthRationCloseSections = value; }
    }

    [GHProperty(true, "This property represents the factor preload bolt.")]
    public double FactorPreloadBolt
    {
        // Unlike most numeric settings here, this one falls back to 0 when nothing is wrapped.
        get { return Value?.FactorPreloadBolt ?? 0; }
        set { Value.FactorPreloadBolt = value; }
    }

    [GHProperty(true, "This property represents whether to consider base metal capacity.")]
    public bool BaseMetalCapacity
    {
        get { return Value?.BaseMetalCapacity ?? true; }
        set { Value.BaseMetalCapacity = value; }
    }

    [GHProperty(true, "This property represents the long-term effect on fcd.")]
    public double AlphaCC
    {
        get { return Value?.AlphaCC ?? 1.0; }
        set { Value.AlphaCC = value; }
    }

    /// <summary>
    /// BearingCheck and ApplyBearingCheck map to two separate settings on ConnectionSetup but carry
    /// the same description text. GenerateDocumentation therefore prints both with identical
    /// wording.
    /// </summary>
    [GHProperty(true, "This property represents whether to apply bearing check.")]
    public bool ApplyBearingCheck
    {
        get { return Value?.ApplyBearingCheck ?? false; }
        set { Value.ApplyBearingCheck = value; }
    }

    [GHProperty(true, "This property represents the limit deformation.")]
    public double LimitDeformation
    {
        get { return Value?.LimitDeformation ?? 0.03; }
        set { Value.LimitDeformation = value; }
    }

    [GHProperty(true, "This property represents whether to check limit deformation.")]
    public bool LimitDeformationCheck
    {
        get { return Value?.LimitDeformationCheck ?? false; }
        set { Value.LimitDeformationCheck = value; }
    }

    [GHProperty(true, "This property represents whether to perform analysis with GNL.")]
    public bool AnalysisGNL
    {
        get { return Value?.AnalysisGNL ?? true; }
        set { Value.AnalysisGNL = value; }
    }

    [GHProperty(true, "This property represents whether to perform analysis with all GNL.")]
    public bool AnalysisAllGNL
    {
        get { return Value?.AnalysisAllGNL ?? false; }
        set { Value.AnalysisAllGNL = value; }
    }

    [GHProperty(true, "This property represents whether to consider developed fillers.")]
    public bool DevelopedFillers
    {
        get { return Value?.DevelopedFillers ?? false; }
        set { Value.DevelopedFillers = value; }
    }

    [GHProperty(true, "This property represents whether to consider bolt hole deformation.")]
    public bool DeformationBoltHole
    {
        get { return Value?.DeformationBoltHole ?? true; }
        set { Value.DeformationBoltHole = value; }
    }

    [GHProperty(true, "This property represents the condensed element length factor.")]
    public double CondensedElementLengthFactor
    {
        get { return Value?.CondensedElementLengthFactor ?? 1; }
        set { Value.CondensedElementLengthFactor = value; }
    }

    /// <summary>
    /// Holds the nested steel settings and is marked with the same GHProperty flag as the scalar
    /// settings above.
    /// </summary>
    [GHProperty(true, "This property represents the steel setup.")]
    public GH_SteelSetup SteelSetup
    {
        // A new GH_SteelSetup is built on every read around Value?.SteelSetup, which is null when
        // nothing is wrapped. Two reads therefore give two distinct wrapper objects; to replace
        // the nested setup, assign through the setter.
        get { return new GH_SteelSetup(Value?.SteelSetup); }
        // Passing a null wrapper stores null as the nested setup through value?.Value.
        set { Value.SteelSetup = value?.Value; }
    }

    /// <summary>
    /// Leaves Value unset, so IsValid is false and every getter returns its fallback until a
    /// ConnectionSetup is assigned.
    /// </summary>
    public GH_ConnectionSetup() : base() { }

    public GH_ConnectionSetup(ConnectionSetup setup) : base(setup) { }

    /// <summary>
    /// Hands the other wrapper's Value straight to the base constructor instead of copying it the
    /// way Duplicate does. ghSetup itself must not be null, because its Value is read.
    /// </summary>
    public GH_ConnectionSetup(GH_ConnectionSetup ghSetup) 
        : base(ghSetup.Value)
    {
    }

    /// <summary>
    /// The label does not depend on Value, so empty and filled wrappers show the same text.
    /// </summary>
    public override string ToString()
    {
        return $"Connection Setup";
    }

    public override IGH_Goo Duplicate()
    {
        // Unlike the copy constructor, which passes the existing Value on, this routes Value
        // through DeepCopyHelper.DeepCopyJson before wrapping the result in a new
        // GH_ConnectionSetup.
        return new GH_ConnectionSetup(DeepCopyHelper.DeepCopyJson(Value));
    }

    /// <summary>
    /// A null Value is the only state checked here. Setting values, such as MinSize against
    /// MaxSize, are not inspected.
    /// </summary>
    public override bool IsValid => Value != null;
    public override string TypeDescription => "Connection Setup";
    public override string TypeName => "Connection Setup";

    /// <summary>
    /// Takes nothing from the reader and returns false, so none of the settings are restored
    /// through this method.
    /// </summary>
    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
        return false;
    }

    /// <summary>
    /// Puts nothing into the writer yet returns true, so none of the settings are stored through
    /// this method.
    /// </summary>
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
        return true;
    }

    /// <summary>
    /// Builds a plain-text list under a fixed heading, with one line for each property whose
    /// GHProperty attribute reports IsEditable.
    /// </summary>
    public string GenerateDocumentation()
    {
        var sb = new StringBuilder();
        sb.AppendLine("Editable Properties in GH_ConnectionSetup:");

        // GetType gives the runtime type, so attributed properties a derived class adds are listed
        // too. GetProperties returns public properties in no guaranteed order, so the line order
        // should not be relied on.
        var type = this.GetType();
        foreach (var propInfo in type.GetProperties())
        {
            // Properties without GHPropertyAttribute, such as IsValid, TypeName and
            // TypeDescription, give null here and are skipped.
            var attr = propInfo.GetCustomAttribute<GHPropertyAttribute>();
            if (attr != null && attr.IsEditable)
            {
                // For MinSize the line reads "- MinSize: This property represents the minimum size
                // of something."
                sb.AppendLine($"- {propInfo.Name}: {attr.Description}");
            }
        }

        // The text always ends with a newline from AppendLine. When no property qualifies, only
        // the heading line is returned.
        return sb.ToString();
    }
}
