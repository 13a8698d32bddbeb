/*
 * Read-only view model for one payment record from the case trace; each property reads straight
 * from the wrapped ShinseiAnkenNofuJoho, and Anken keeps the case the record belongs to.
 */
using System;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.Anken.Nofu
{
    /// <summary>
    /// 案件の納付情報1件（追跡情報の ShinseiAnkenNofuJoho）
    /// </summary>
    public class NofuVM : VMBase
    {
        private ShinseiAnkenNofuJoho _joho;

        public NofuVM(AnkenRequest anken, ShinseiAnkenNofuJoho joho)
        {
            Anken = anken;
            _joho = joho;
        }

        /// <summary>
        /// 納付する案件
        /// </summary>
        public AnkenRequest Anken { get; private set; }

        public string KakuninBango
        {
            get { return _joho.KakuninBango; }
        }

        public string NofuBango
        {
            get { return _joho.NofuBango; }
        }

        public string ShunoKikanBango
        {
            get { return _joho.ShunoKikanBango; }
        }

        /// <summary>
        /// The amount and the dates are nullable and passed through unchanged, so a view sees null
        /// wherever the record has no value.
        /// </summary>
        public decimal? Nofugaku
        {
            get { return _joho.NofuGaku; }
        }

        public DateTime? NofuJohoHakkoNichiji
        {
            get { return _joho.NofuJohoHakkoNichiji; }
        }

        public DateTime? NofuKikanSaishuNengappi
        {
            get { return _joho.NofuKikanSaishuNengappi; }
        }

        public DateTime? NofuNichiji
        {
            get { return _joho.NofuNichiji; }
        }

        /// <summary>
        /// The status is returned as the record's raw integer, with no mapping done here.
        /// </summary>
        public int NofuJokyo
        {
            get { return _joho.NofuJokyo; }
        }
    }
}
