/*
 * Represents one sequence step: a set value plus an on-time held in a TPubTimeValue. It provides
 * display text, unit-aware time entry, copying and XML persistence. A typed list class for these
 * steps follows it.
 */
using CPub;
using FenveDor;
using FenveDor.DB;

namespace N61100.UIHost.SEQ_CC
{
    class TListMStepItem
    {
        private TPubTimeValue FOnTimeObj;

        public TListMStepItem()
        {
            FOnTimeObj = new TPubTimeValue();
            // New steps show their on-time in seconds.
            FOnTimeObj.ShowFS = (int)TPubSpanDWFS.sFS;
        }

        public double SetValue { get; set; }

        public string DTValue()
        {
            return SetValue.ToString() + GetValueDW();
        }

        public string GetValueDW()
        {
            return G_AppGlobal.GetDWA(false);
        }

        public TPubTimeValue OnTimeObj { get { return FOnTimeObj; } }
        /// <summary>
        /// The display unit is always set, but a value is stored only for the seconds, minutes and
        /// hours units. Any other unit leaves the stored time unchanged.
        /// </summary>
        public void PutOnTimeValue(double AValue, int ATimeDW)
        {
            FOnTimeObj.ShowFS = ATimeDW;
            switch (ATimeDW)
            {
                case (int)TPubSpanDWFS.sFS:
                    FOnTimeObj.PutSecond(AValue);
                    break;
                case (int)TPubSpanDWFS.sFM:
                    FOnTimeObj.PutMinute(AValue);
                    break;
                case (int)TPubSpanDWFS.sFH:
                    FOnTimeObj.PutHour(AValue);
                    break;
            }
        }

        public void Assign(TListMStepItem ASource)
        {
            this.SetValue = ASource.SetValue;
            this.FOnTimeObj.Assign(ASource.FOnTimeObj);
        }

        /// <summary>
        /// The on-time is kept in a child node named WaitTimeObj. When reading, if that child is
        /// absent, the time keeps its current value.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
                this.SetValue = ANode.ReadAttributeFloat("SetValue", this.SetValue);
            else
                ANode.WriteAttributeFloat("SetValue", this.SetValue);
            TMyXmlNode subNode;
            if (ARead)
                subNode = ANode.FindNode("WaitTimeObj");
            else
                subNode = ANode.NodeNew("WaitTimeObj");
            if (subNode != null)
                FOnTimeObj.MgrXML(subNode, ARead);
        }
    }

    class TListMStepItemList : System.Collections.Generic.List<TListMStepItem>
    { }

}
