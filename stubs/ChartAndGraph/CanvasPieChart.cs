// Stand-in for ChartAndGraph.CanvasPieChart (Chart And Graph asset): the UI-canvas pie chart.
namespace ChartAndGraph
{
	public class CanvasPieChart : PieChart
	{
	}
}
