// Stand-in for the pie chart's data source (Chart And Graph asset): categories in order with their values; SetValue adds a category it lacks.
using System.Collections.Generic;

namespace ChartAndGraph
{
	public class PieData
	{
		readonly List<string> names = new List<string>();
		readonly Dictionary<string, double> values = new Dictionary<string, double>();

		public int TotalCategories { get { return names.Count; } }

		public string GetCategoryName(int index)
		{
			return names[index];
		}

		public double GetValue(string category)
		{
			double value;
			return values.TryGetValue(category, out value) ? value : 0;
		}

		public void SetValue(string category, double value)
		{
			if (!values.ContainsKey(category))
				names.Add(category);
			values[category] = value;
		}
	}
}
