/*
 * Dialog values for BeamPlugin, bound by key; Run uses textBox1 as a length scale.
 */
using Tekla.Structures.Plugins;


namespace BeamPlugin
{
	public class StructuresData
	{
		[StructuresField("textBox1")]
		public double textBox1;

		[StructuresField("rbut")]
		public int rbut;
	}
}
