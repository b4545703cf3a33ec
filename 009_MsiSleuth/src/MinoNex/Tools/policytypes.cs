/*
 * Names two choices of policy values: current or default.
 */
namespace MinoNex.Tools
{
	public enum PolicyTypes { CurrentPolicyValues, DefaultPolicyValues }
}
