/*
 * Declares the styling, regression-line and connection-line flags of one data set, and the owning
 * chart's collection of data sets. On the owner, custom color, line, marker and connection
 * settings are addressed by string key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace Wizard2004
{
	public interface IDataSet : ISeriesLineStyle, ISelectable, IMultiselectable, IStyle
	{
		bool ShowRegressionLine { get; set; }
		bool ShowConnectionLine { get; set; }
		DataLineStyle RegressionLineStyle { set; get; }


	}

	public interface IDataSets : IRegressionLines
	{
		ICollection DataSets { get; }
		DataSetLineEnum DataSetConnectionType { get; set; }

		/// <summary>
		/// Only the name lookup takes a row index; the setters below take a string key.
		/// </summary>
		string GetDataSetName(int rowIndex);

		void SetCustomColor(string key, int colorIndex);
		void SetCustomColor(string key, WizColor color);
		void SetCustomLineStyle(string key, int lineStyleIndex, Double lineWidth);
		void SetCustomMarkerStyle(string key, int markerStyleIndex, Double markerSize);
		void ConnectDataSetWithLines(string key, bool connect);
	}
}
