using System;
using System.Collections.Generic;
using System.Linq;

namespace RptLib
{
    /// <summary>
    /// Keeps every reading for Median and updates the running totals on each Add, so the other
    /// results cost no pass over the list.
    /// </summary>
    public class Statistics
    {
        /// <summary>
        /// The header text
        /// </summary>
        private string header;
        
        /// <summary>
        /// The numbers
        /// </summary>
        private readonly List<double> numbers;
        
        /// <summary>
        /// The sum
        /// </summary>
        private double sum;

        /// <summary>
        /// The minimum
        /// </summary>
        private double min;

        /// <summary>
        /// The maximum
        /// </summary>
        private double max;

        /// <summary>
        /// The sum for harmonic mean
        /// </summary>
        private double sumForHarmonicMean;

        /// <summary>
        /// The sum of squares
        /// </summary>
        private double sumOfSquares;

        /// <summary>
        /// Initializes a new instance of the <see cref="Statistics"/> class.
        /// </summary>
        public Statistics()
        {
            numbers = new List<double>();
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int Count => numbers.Count;

        /// <summary>
        /// Adds the specified number.
        /// </summary>
        /// <param name="number">The number.</param>
        public void Add(double number)
        {
            // The first reading seeds min and max so the comparisons below don't keep the default
            // zero when every reading is above or below it.
            if (Count == 0) {
              min = max = number;
            }
            numbers.Add(number);
            sum += number;
            // A zero reading adds infinity here, which makes HarmonicMean zero from then on.
            sumForHarmonicMean += 1d/number;
            sumOfSquares += number*number;
            min = Math.Min(Min, number);
            max = Math.Max(Max, number);
        }

        /// <summary>
        /// Gets the average.
        /// </summary>
        /// <value>
        /// The average.
        /// </value>
        public double Average => Sum/Count;

        /// <summary>
        /// Gets the harmonic mean.
        /// </summary>
        /// <value>
        /// The harmonic mean.
        /// </value>
        public double HarmonicMean => Count / sumForHarmonicMean;

        /// <summary>
        /// Gets the standard deviation.
        /// </summary>
        /// <value>
        /// The standard deviation.
        /// </value>
        public double StandardDeviation => Math.Sqrt((sumOfSquares/Count - Average*Average));

        /// <summary>
        /// Gets the median.
        /// </summary>
        /// <value>
        /// The median.
        /// </value>
        public double Median {
            get {
                if (numbers.Count==0)
                    return Double.NaN;

                // Sorts the stored list in place, so reading Median reorders the readings; the
                // running totals are unaffected.
                numbers.Sort();
                // Integer division picks the upper middle for an even count: four sorted readings
                // 1, 2, 3, 4 give index 2 and a median of 3, not 2.5.
                var middle = Count/2 ;
                return numbers[middle];
            }
        }

        /// <summary>
        /// Gets the sum.
        /// </summary>
        /// <value>
        /// The sum.
        /// </value>
        public double Sum => sum;

        /// <summary>
        /// Gets the minimum.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        public double Min => min;

        /// <summary>
        /// Gets the maximum.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        public double Max => max;

        /// <summary>
        /// Gets the sum of squares.
        /// </summary>
        /// <value>
        /// The sum of squares.
        /// </value>
        public double SumOfSquares => sumOfSquares;

        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        /// <value>
        /// The header.
        /// </value>
        public string Header
        {
            get { return header; }
            set { header = value; }
        }
    }


    /// <summary>
    /// Different types of sampling
    /// </summary>
    public enum SamplingType
    {
        Average,
        Minimum,
        Maximum,
        Instant
    };
}
