/*
 * Plain holder for TetsudukiId, Shubetsu and RefferID with no behavior; callers set and read the
 * values directly.
 */
using System;

using Legal.G2Bridge;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.OnlineShinsei.Shinsei;

namespace Legal.Tokinet.ToukiOnline.YoshikiSelect
{
    public class HoseiTorisageCtx
    {
        public String TetsudukiId { get; set; }
        public ShinseiYoshikiShubetsu Shubetsu { get; set; }
        public OLShinseiID RefferID { get; set; }
    }
}
