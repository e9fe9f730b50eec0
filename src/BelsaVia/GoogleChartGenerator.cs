/*
 * Turns a list of label-value pairs into a standalone HTML page that draws a Google bar or pie
 * chart, and opens it. The caller's list is changed in place first: entries whose label contains
 * an apostrophe are reported and removed, and the rest are sorted by value, highest first. Only
 * the top entries are kept, up to 1000 for bar charts and 100 for pie charts. The page is written
 * in a fixed order: header, data table, options, footer. The header opens the script and the
 * drawChart function, and the footer closes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BelsaVia
{
    /// <summary>
    /// utility class
    /// </summary>
    internal static class GoogleChartGenerator
    {
        /// <summary>
        /// max number of items for bar chart, rest of the items will be left out
        /// </summary>
        private const int MAXIMUM_NUMBER_OF_ITEMS_BAR_CHART = 1000;
        /// <summary>
        /// max number of items for pie chart, rest of the items will be left out
        /// </summary>
        private const int MAXIMUM_NUMBER_OF_ITEMS_PIE_CHART = 100;

        /// <summary>
        /// controls to build bar chart
        /// </summary>
        internal static void PrintBarChart(List<KeyValuePair<object, double>> barChartAdatok, string title)
        {
            // Runs before the file dialog, so the caller's list is filtered and sorted even if the
            // user then gives no file name.
            PrepareChartData(barChartAdatok);

            string newHTML = ImportExport.GetSaveFileName("bar_chart.html");
            if (string.IsNullOrEmpty(newHTML))
                throw new Exception("File név megadása kötelező!");

            // After sorting, this keeps the highest values. For example 1500 entries become the
            // top 1000.
            var chartLines = barChartAdatok.GetRange(0, Math.Min(MAXIMUM_NUMBER_OF_ITEMS_BAR_CHART, barChartAdatok.Count));
            using (StreamWriter sw = new StreamWriter(newHTML, false, Encoding.UTF8))
            {
                PrintHeader(sw);
                PrintData(sw, chartLines);
                PrintName(sw, title, chartLines.Count);
                PrintFooter(sw, ChartType.Bar);
            }

            MainWindow.OpenLink(newHTML);
        }

        /// <summary>
        /// controls to build pie chart
        /// </summary>
        internal static void PrintPieChart(List<KeyValuePair<object, double>> barChartAdatok, string title)
        {
            PrepareChartData(barChartAdatok);    

            string newHTML = ImportExport.GetSaveFileName("bar_chart.html");
            if (string.IsNullOrEmpty(newHTML))
                throw new Exception("File név megadása kötelező!");

            var chartLines = barChartAdatok.GetRange(0, Math.Min(MAXIMUM_NUMBER_OF_ITEMS_PIE_CHART, barChartAdatok.Count));
            using (StreamWriter sw = new StreamWriter(newHTML, false, Encoding.UTF8))
            {
                PrintHeader(sw);
                PrintData(sw, chartLines);
                PrintName(sw, title, chartLines.Count);
                PrintFooter(sw, ChartType.Pie);
            }

            MainWindow.OpenLink(newHTML);
        }

        /// <summary>
        /// normalizes data to avoid problems during chart building
        /// </summary>
        private static void PrepareChartData(List<KeyValuePair<object, double>> barChartAdatok)
        {
            // Entries are collected first and removed afterwards, because removing from a List
            // while a foreach walks it throws InvalidOperationException.
            List<KeyValuePair<object, double>> removableItems = new List<KeyValuePair<object, double>>();

            // szűrjük ki azokat az elemeket, amelyek aposztrófot tartalmaznak
            foreach (KeyValuePair<object, double> bar in barChartAdatok)
                if (bar.Key.ToString().Contains(@"'"))
                {
                    // Labels with an apostrophe are dropped because they are written unescaped
                    // inside single-quoted JavaScript strings in PrintData.
                    MainWindow.HibaUzenet(bar.Key?.ToString() + " nem fog szerepelni a listában, illegális karaktert tartalmaz!");
                    removableItems.Add(bar);
                }

            // távolítsuk el a hibás elemeket
            removableItems.ForEach((i) => barChartAdatok.Remove(i));

            // adatok rendezése
            barChartAdatok.Sort((KeyValuePair<object, double> firstPair, KeyValuePair<object, double> nextPair) =>
            {
                // Comparing next with first gives descending order. For example values 3, 7, 5
                // become 7, 5, 3.
                return nextPair.Value.CompareTo(firstPair.Value);
            }
            );
        }

        /// <summary>
        /// sets the name options
        /// </summary>
        private static void PrintName(StreamWriter sw, string name, int numberOfRows)
        {
            sw.WriteLine("var options = {'title':'" + name + "',");
            sw.WriteLine("'chartArea':{width:1000},");
            // Short charts get a fixed height of 800, and longer ones get 25 per row. For example
            // 40 rows give a height of 1000.
            if (numberOfRows < 25)
                sw.WriteLine("'height':" + 800.ToString() + "};");
            else
                sw.WriteLine("'height':" + (numberOfRows * 25).ToString() + "};");
        }

        /// <summary>
        /// writes the data rows of the chart
        /// </summary>
        private static void PrintData(StreamWriter sw, List<KeyValuePair<object, double>> barChartAdatok)
        {
            sw.WriteLine("var data = new google.visualization.DataTable();");
            sw.WriteLine("data.addColumn('string', 'Partner');");
            sw.WriteLine("data.addColumn('number', 'Érték');");
            sw.WriteLine("data.addRows([");

            foreach (KeyValuePair<object, double> bar in barChartAdatok)
                sw.WriteLine("['" + bar.Key?.ToString() + "', " + bar.Value.ToString().Replace(",", ".") + "]" + (bar.Equals(barChartAdatok[barChartAdatok.Count - 1]) ? string.Empty : ","));

            sw.WriteLine("]);");
        }

        /// <summary>
        /// writes constant beginning of the file
        /// </summary>
        private static void PrintHeader(StreamWriter sw)
        {
            // Leaves the script block and the drawChart function open. PrintData, PrintName and
            // PrintFooter must follow in that order to fill and close them.
            sw.WriteLine("<html>");
            sw.WriteLine("<head>");
            sw.WriteLine(@"<!--Load the AJAX API-->");
            sw.WriteLine("<script type=\"text/javascript\" src=\"https://www.google.com/jsapi\"></script>");
            sw.WriteLine("<script type=\"text/javascript\">");
            sw.WriteLine("// Load the Visualization API and the piechart package.");
            sw.WriteLine("google.load('visualization', '1.0', {'packages':['corechart']});");
            sw.WriteLine("// Set a callback to run when the Google Visualization API is loaded.");
            sw.WriteLine("google.setOnLoadCallback(drawChart);");
            sw.WriteLine("// Callback that creates and populates a data table, ");
            sw.WriteLine("// instantiates the pie chart, passes in the data and");
            sw.WriteLine("// draws it.");
            sw.WriteLine("function drawChart() {");
        }

        /// <summary>
        /// writes constant final part of the file
        /// </summary>
        private static void PrintFooter(StreamWriter sw, ChartType type)
        {
            // The enum name picks the chart class, so Bar gives BarChart and Pie gives PieChart.
            // The chart is drawn into the div written further down.
            sw.WriteLine("var chart = new google.visualization." + type.ToString() + "Chart(document.getElementById('chart_div'));");
            sw.WriteLine("chart.draw(data, options);");

            sw.WriteLine("}");
            sw.WriteLine("</script>");

            sw.WriteLine("</head>");

            sw.WriteLine("<body>");
            sw.WriteLine(@"<!--Div that will hold the pie chart-->");
            sw.WriteLine("<div id=\"chart_div\"></div>");
            sw.WriteLine("</body>");
            sw.WriteLine("</html>");
        }

        /// <summary>
        /// type of google charts
        /// </summary>
        private enum ChartType { Bar, Pie }
    }
}
