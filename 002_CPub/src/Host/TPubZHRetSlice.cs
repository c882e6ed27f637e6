/*
 * Holds a fixed set of 16 numeric values together with a per-value decimal-place count, plus an
 * integer State. The values are reached by index through GetValue/PutValue and GetXsw/PutXsw, or
 * by named properties for the first six slots. A new instance starts with every value at -99 and
 * every decimal count at 3. Assign copies one instance's State and both arrays into another, and
 * Clone builds an independent copy on top of Assign.
 */
using System;

namespace CPub.Host
{
    /// <summary>
    /// 单个的一组ZH命令返回的数据
    /// </summary>
    public class TPubZHRetSlice
    {
        /// <summary>
        /// Fixes the length of both arrays. Valid indexes for every indexed accessor are 0 to 15.
        /// </summary>
        private const Int32 CMaxCount=16;  				    //支持的最大的数据量
		
        /// <summary>
        /// 数据内容
        /// </summary>
        private double[] FValueList;

        /// <summary>
        /// 数据小数点位置
        /// </summary>
        private int[] FXswList;

        public TPubZHRetSlice()
        {
            // Each slot starts as -99 rather than 0, so an untouched slot reads as -99 from
            // GetValue and ValueInt.
            FValueList = new double[CMaxCount];
            for (int i = 0; i < FValueList.Length; i++)
            {
                FValueList[i] = (-99);
            }

            FXswList = new int[CMaxCount];
            for (int i = 0; i < FXswList.Length; i++)
            {
                FXswList[i] = 3;   //默认3位小数
            }
        }

        /// <summary>
        /// 通道状态
        /// </summary>
        public int State { get; set; }


        /// <summary>
        /// 获得数值
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        public double GetValue(int AIndex)
        {
            // There is no range check here. An index below 0 or above 15 throws
            // IndexOutOfRangeException from the array access.
            return FValueList[AIndex];
        }

        /// <summary>
        /// 获得数值 Int
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        public int GetValueInt(int AIndex)
        {
            // Convert.ToInt32 rounds a double to the nearest integer, and exact halves go to the
            // even neighbour: 2.5 gives 2, 3.5 gives 4 and -99 stays -99. NaN or a value outside
            // the Int32 range throws OverflowException.
            return Convert.ToInt32(FValueList[AIndex]);
        }

        public void PutValue(int AIndex, double AValue)
        {
            // Only the value is stored. The decimal count for that index stays as it was until
            // PutXsw is called.
            FValueList[AIndex] = AValue;
            
        }

        public int GetXsw(int AIndex)
        {
            return FXswList[AIndex];
        }

        public void PutXsw(int AIndex, int AValue)
        {
            FXswList[AIndex] = AValue;            
        }

        //=============================================================================================================
        //1-6
        //=============================================================================================================

        #region
       /// <summary>
       /// 数值1
       /// </summary>
        public double Value1
        {
            get { 
                // Value1 is slot 0, and ValueN maps to index N-1 up to Value6 at index 5. Slots 6
                // to 15 are reachable only through the indexed methods.
                return FValueList[0]; }
            set { FValueList[0] = value; }
        }

        public int ValueInt1
        {
            get
            {
                // Uses the same rounding as GetValueInt, applied to Value1.
                return Convert.ToInt32(Value1);
            }
        }

       /// <summary>
       /// 小数位置1
       /// </summary>
        public int Xsw1
        {
            get
            {
                return FXswList[0];
            }
            set
            {
                FXswList[0] = value;
            }
        }
       #endregion


        #region
        /// <summary>
        /// 数值2
        /// </summary>
        public double Value2
        {
            get
            {
                return FValueList[1];
            }
            set { FValueList[1] = value; }
        }

        public int ValueInt2
        {
            get
            {
                return Convert.ToInt32(Value2);
            }
        }

        /// <summary>
        /// 小数位置2
        /// </summary>
        public int Xsw2
        {
            get
            {
                return FXswList[1];
            }
            set
            {
                FXswList[1] = value;
            }
        }
        #endregion


        #region
        /// <summary>
        /// 数值3
        /// </summary>
        public double Value3
        {
            get
            {
                return FValueList[2];
            }
            set { FValueList[2] = value; }
        }

        public int ValueInt3
        {
            get
            {
                return Convert.ToInt32(Value3);
            }
        }

        /// <summary>
        /// 小数位置3
        /// </summary>
        public int Xsw3
        {
            get
            {
                return FXswList[2];
            }
            set
            {
                FXswList[2] = value;
            }
        }
        #endregion


        #region
        /// <summary>
        /// 数值4
        /// </summary>
        public double Value4
        {
            get
            {
                return FValueList[3];
            }
            set { FValueList[3] = value; }
        }

        public int ValueInt4
        {
            get
            {
                return Convert.ToInt32(Value4);
            }
        }

        /// <summary>
        /// 小数位置4
        /// </summary>
        public int Xsw4
        {
            get
            {
                return FXswList[3];
            }
            set
            {
                FXswList[3] = value;
            }
        }
        #endregion


        #region
        /// <summary>
        /// 数值5
        /// </summary>
        public double Value5
        {
            get
            {
                return FValueList[4];
            }
            set { FValueList[4] = value; }
        }

        public int ValueInt5
        {
            get
            {
                return Convert.ToInt32(Value5);
            }
        }

        /// <summary>
        /// 小数位置5
        /// </summary>
        public int Xsw5
        {
            get
            {
                return FXswList[4];
            }
            set
            {
                FXswList[4] = value;
            }
        }
        #endregion


        #region
        /// <summary>
        /// 数值6
        /// </summary>
        public double Value6
        {
            get
            {
                return FValueList[5];
            }
            set { FValueList[5] = value; }
        }

        public int ValueInt6
        {
            get
            {
                return Convert.ToInt32(Value6);
            }
        }

        /// <summary>
        /// 小数位置6
        /// </summary>
        public int Xsw6
        {
            get
            {
                return FXswList[5];
            }
            set
            {
                FXswList[5] = value;
            }
        }
        #endregion

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="ASource"></param>
        public void Assign(TPubZHRetSlice ASource)
        {
            // Copies element by element into the arrays this instance already owns, so the two
            // objects never share an array. A null ASource throws NullReferenceException on this
            // first access.
            State=ASource.State;
            for (int i = 0; i < FValueList.Length; i++)
            {
                FValueList[i] = ASource.FValueList[i];
            }
            
            for (int i = 0; i < FXswList.Length; i++)
            {
                FXswList[i] = ASource.FXswList[i];
            }
        }

        public TPubZHRetSlice Clone()
        {
            TPubZHRetSlice Result;

            Result = new TPubZHRetSlice();
            // The new instance's constructor defaults are fully overwritten by Assign, including
            // all 16 slots, not just the six named ones.
            Result.Assign(this);
            return Result;
        }
    }
}
