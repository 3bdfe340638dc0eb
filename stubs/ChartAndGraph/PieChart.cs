// Stand-in for ChartAndGraph.PieChart (Chart And Graph asset): a pie chart component holding its categories' values and whether it is drawn.
using UnityEngine;

namespace ChartAndGraph
{
	public class PieChart : MonoBehaviour
	{
		public class PieEventArgs
		{
			public PieEventArgs(string category, double value)
			{
				Category = category;
				Value = value;
			}

			public string Category { get; private set; }
			public double Value { get; private set; }
		}

		readonly PieData dataSource = new PieData();

		public PieData DataSource { get { return dataSource; } }
		public bool IsGenerated { get; private set; }

		public void public_ClearChart()
		{
			IsGenerated = false;
		}

		public void QuickInvalidate()
		{
		}

		public void EnsureTextController()
		{
		}

		public void GenerateChart()
		{
			IsGenerated = true;
		}
	}
}
