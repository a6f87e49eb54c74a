/*
 * Subclasses Unity's ParameterOverride without adding behaviour, making it available under the
 * PrideZa.IoC namespace; each constructor forwards its arguments unchanged.
 */
using System;
using Unity.Resolution;

namespace PrideZa.IoC
{
	public class ParameterOverride : Unity.Resolution.ParameterOverride
    {
        public ParameterOverride(string parameterName, object parameterValue) : base(parameterName, parameterValue)
        {
        }

        public ParameterOverride(Type parameterType, object parameterValue) : base(parameterType, parameterValue)
        {
        }

        public ParameterOverride(Type parameterType, string parameterName, object parameterValue) : base(parameterType, parameterName, parameterValue)
        {
        }
    }
}
