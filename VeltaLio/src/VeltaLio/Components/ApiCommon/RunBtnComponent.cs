using Grasshopper.Kernel;

namespace VeltaLio.Components.ApiCommon
{
    /// <summary>
    /// A component with a Run button: a press solves the component again, and during that solution
    /// ButtonActivate() is true.
    /// </summary>
    public abstract class RunBtnComponent : GH_Component
    {
        private bool _pressed;

        protected RunBtnComponent(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        /// <summary>True in the solution that a press of the Run button started.</summary>
        public bool ButtonActivate() => _pressed;

        /// <summary>What the Run button does when it is clicked.</summary>
        public void ButtonPress()
        {
            _pressed = true;
            ExpireSolution(true);
        }

        protected override void AfterSolveInstance() => _pressed = false;
    }
}
