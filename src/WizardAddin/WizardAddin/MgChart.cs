using System;
using Microsoft.Office.Interop.PowerPoint;

namespace WizardAddin
{
	public class MgChart : IComparable {
		//
		// Initialization
		//
		// Keep the slide number so we can select the slide before selecting
		// the chart.
		public int SlideNumber;
		// The sort values
		public float sortValue;
		public float sortValueY;
		// This must be true to ensure correct error handling
		public bool UpdateOK;
		//
		// Operations
		//
		public bool ConversionFailed;
		public OLEConversionEnum ConvertedFromOLE;

		public MgChart(int theSlideNumber, Shape theChart, bool update) {
			UpdateOK = update;
			// We care about left where the chart is in the chart list.  We need
			// to sort in x,y order which is not the actual sort order of the list.
			sortValue = theChart.Left;
			// Position is captured once here; moving the shape later does not change the sort
			// order.
			sortValueY = theChart.Top;
			// Save slide number to help with error trapping upstream
			SlideNumber = theSlideNumber;
		}

        // ------------------------
        // this method will help us sort the shapeArray
        // ------------------------
        private bool IsBefore(MgChart anotherChart)
        {
            // Example: Left 100 sorts before Left 200 whatever Top is; with equal Left 100, Top 50
            // sorts before Top 80.
            bool bResult = false;
				// sort first by x coordinate
				if(sortValue < anotherChart.sortValue)
				{
					bResult = true;
				}
				// then sort by y
				// case for 2 charts stacked on top of each other, unlikely.
				else if (sortValue == anotherChart.sortValue &&
				         sortValueY < anotherChart.sortValueY)
				{
					bResult = true;
				}
				return bResult;
        }
		
        public int CompareTo(object obj)
        {
            int intResult = 1;
            // The cast throws for any object that is not an MgChart. The result is -1 only when
            // this chart sorts first, and 1 otherwise, including identical positions.
            if (IsBefore((MgChart)obj))
                intResult = -1;
            return intResult;
        }
	}
}
