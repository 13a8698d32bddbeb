/*
 * View models for choosing a site from an ITokishoSiteSet. ToukishoVM exposes one
 * ISiteDataRecord's fields for binding. ToukishoSiteVM builds the list on the first read of
 * Toukishoes. It keeps only sites whose service period covers the current time and whose
 * prefecture matches the filter, sorts them by code, and preselects the site whose code matches
 * the context. Setting Prefecture stores the filter in the shared context and signals the list to
 * be rebuilt.
 */
using System;
using System.Collections.Generic;
using Legal.UI.Util.MVVM;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.Tokinet.ToukiOnline.ToukishoTool 
{
    /// <summary>
    /// Each property reads through to the wrapped site record on every access.
    /// </summary>
    public class ToukishoVM : VMBase
    {
        private TokishoSiteSetKubun kubun;
        private ISiteDataRecord site;

        public ToukishoVM(TokishoSiteSetKubun kubun, ISiteDataRecord site)
        {
            this.kubun = kubun;
            this.site = site;
        }

        public ISiteDataRecord Site
        {
            get { return site; }
        }

        public string Prefecture
        {
            get { return site.Prefecture; }
        }

        public string ToukisyoName
        {
            get { return site.ToukisyoName; }
        }

        public string ToukisyoCode
        {
            get { return site.ToukisyoCode; }
        }

        public DateTime? StartDateTime
        {
            get { return site.StartDateTime; }
        }

        public DateTime? EndDateTime
        {
            get { return site.EndDateTime; }
        }
    }

    public class ToukishoSiteVM : VMBase
    {
        private TokishoSiteSetKubun kubun;
        private ITokishoSiteSet tokishoSet;
        private ToukishoConditionCtx ctx;
        private List<ToukishoVM> toukishoes;

        public ToukishoSiteVM(TokishoSiteSetKubun kubun, ITokishoSiteSet tokishoSet, ToukishoConditionCtx ctx)
        {
            this.kubun = kubun;
            this.tokishoSet = tokishoSet;
            this.ctx = ctx;
        }

        public ToukishoVM SelectedVM
        { get; set; }

        public ISiteDataRecord SelectedItem
        {
            get { return (SelectedVM != null) ? SelectedVM.Site : null; }
        }

        /// <summary>
        /// After Refresh clears the field, the next read by a binding rebuilds the list with the
        /// current filter.
        /// </summary>
        public List<ToukishoVM> Toukishoes
        {
            get
            {
                if (null == toukishoes)
                {
                    toukishoes = new List<ToukishoVM>();
                    MakeTable();
                }
                return toukishoes;
            }
        }

        private void Refresh()
        {
            toukishoes = null;
            this.OnPropertyChanged("Toukishoes");
        }

        private void MakeTable()
        {
            toukishoes = null;
            toukishoes = new List<ToukishoVM>();
            var now = DateTime.Now;
            // An exception stops the build; sites added before it stay in the list, unsorted.
            try
            {
                foreach (var site in tokishoSet)
                {
                    // The test is a substring match, so a selected 東京 matches any site prefecture
                    // containing it. The ≪全て≫ entry lets every site through.
                    if (string.IsNullOrEmpty(Prefecture) || Prefecture.Equals("≪全て≫") || site.Prefecture.Contains(Prefecture))
                    {
                        var toukisyo = new ToukishoVM(kubun, site);
                        // A site is kept only when its start time is set and not later than now,
                        // and its end time is missing or later than now. For example, a site that
                        // started an hour ago and ends tomorrow is kept, while one that ended a
                        // minute ago is skipped.
                        if (toukisyo.StartDateTime.HasValue)
                        {
                            if ((toukisyo.StartDateTime.Value.CompareTo(now)) <= 0)
                            {
                                if (toukisyo.EndDateTime.HasValue)
                                {
                                    if (toukisyo.EndDateTime.Value.CompareTo(now) <= 0)
                                    {
                                        continue;
                                    }
                                }
                                toukishoes.Add(toukisyo);
                                // If several kept sites carry the context's code, the last one
                                // added becomes SelectedVM.
                                if (!string.IsNullOrEmpty(ctx.ToukishoCode) && toukisyo.ToukisyoCode.Equals(ctx.ToukishoCode))
                                {
                                    this.SelectedVM = toukisyo;
                                }
                            }
                        }
                    }
                }
                // string.CompareTo compares culture-sensitively, not by ordinal value.
                toukishoes.Sort((ToukishoVM x, ToukishoVM y) =>
                {
                    return x.ToukisyoCode.CompareTo(y.ToukisyoCode);
                });
            }
            catch
            {
            }
        }

        #region 登記所情報

        /// <summary>
        /// Any kubun value not listed returns 不明な登記所.
        /// </summary>
        public string KubunName
        {
            get
            {
                switch (kubun)
                {
                    case TokishoSiteSetKubun.Fudousan:
                        return "不動産";
                    case TokishoSiteSetKubun.Shougyou:
                        return "商業";
                    case TokishoSiteSetKubun.Chizu:
                        return "地図";
                    case TokishoSiteSetKubun.Zumen:
                        return "図面";
                    case TokishoSiteSetKubun.Otsugou:
                        return "乙号";
                    case TokishoSiteSetKubun.SKouken:
                        return "供託";
                }
                return "不明な登記所";
            }
        }

        public string Prefecture
        {
            // An empty context value reads as ≪全て≫, the first entry of PrefectureList.
            get { return string.IsNullOrEmpty(ctx.Prefecture) ? "≪全て≫" : ctx.Prefecture; }
            // The value is written into ctx, so other holders of the same context see it. Refresh
            // then makes the list rebuild.
            set { ctx.Prefecture = value; this.Refresh(); }
        }

        public List<string> PrefectureList
        {
            // A new list is built on every read.
            get { return new List<string> { "≪全て≫", "北海道", "青森", "岩手", "宮城", "秋田", "山形", "福島", "茨城", "栃木", "群馬", "埼玉", "千葉", "東京", "神奈川", "新潟", "富山", "石川", "福井", "山梨", "長野", "岐阜", "静岡", "愛知", "三重", "滋賀", "京都", "大阪", "兵庫", "奈良", "和歌山", "鳥取", "島根", "岡山", "広島", "山口", "徳島", "香川", "愛媛", "高知", "福岡", "佐賀", "長崎", "熊本", "大分", "宮崎", "鹿児島", "沖縄" }; }
        }
        #endregion

    }
}
