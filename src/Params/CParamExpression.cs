using RuntimeXNA.Expressions;

namespace RuntimeXNA.Params
{
    public class CParamExpression : CParam
    {
        /// <summary>
        /// CRun's get_EventExpression methods return this value directly.
        /// </summary>
        public CValue value;            // Expressions are constant values
    }
}
