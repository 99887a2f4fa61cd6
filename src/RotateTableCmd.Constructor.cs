/*
 * Gives RotateTableCmd a public parameterless constructor with no setup of its own.
 */
namespace BelriRix {
	partial class RotateTableCmd : CommandData {
		public RotateTableCmd() {
		}
	}
}
