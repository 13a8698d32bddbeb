/*
 * Builds two-level choice lists for picking a prefecture. PrefectureAreaListVM lazily creates
 * seven PrefectureAreaVM entries, one per area constant. Each entry lazily fills its own
 * PrefectureCode list by comparing its name against those same constants, resolving names through
 * PrefectureCode.Find. Both lists are built once per instance on first read and then returned as
 * the same list object, so changes a caller makes to them persist. The seven fixed branches
 * together name 47 prefectures.
 */
using Legal.ToukiJouhouService.DataModel;
using System;
using System.Collections.Generic;

namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
    public class PrefectureAreaListVM
    {
        /// <summary>
        /// These strings are both the area display names and the keys that
        /// PrefectureAreaVM.Prefectures matches on. Changing one changes which branch an area
        /// takes, and an area name that matches none yields an empty prefecture list.
        /// </summary>
        public const string Area_HokkaidouTouhoku = "北海道・東北";
        public const string Area_Kantou = "関東";
        public const string Area_Chuubu = "中部";
        public const string Area_Kinki = "近畿";
        public const string Area_Chuugoku = "中国";
        public const string Area_Shikoku = "四国";
        public const string Area_KyuusyuuOkiawa = "九州・沖縄";

        


        /// <summary>
        /// Null until Areas is first read; after that it holds the cached seven entries.
        /// </summary>
        private List<PrefectureAreaVM> _areas;

        public List<PrefectureAreaVM> Areas
        {
            get
            {
                // Built once, and callers receive the areas in the order of the Add calls below.
                if (this._areas == null)
                {
                    this._areas = new List<PrefectureAreaVM>();
                    this._areas.Add(new PrefectureAreaVM(Area_HokkaidouTouhoku));
                    this._areas.Add(new PrefectureAreaVM(Area_Kantou));
                    this._areas.Add(new PrefectureAreaVM(Area_Chuubu));
                    this._areas.Add(new PrefectureAreaVM(Area_Kinki));
                    this._areas.Add(new PrefectureAreaVM(Area_Chuugoku));
                    this._areas.Add(new PrefectureAreaVM(Area_Shikoku));
                    this._areas.Add(new PrefectureAreaVM(Area_KyuusyuuOkiawa));
                }
                return this._areas;
            }
        }

        /// <summary>
        /// Plain auto-property for the chosen prefecture; it raises no change notification.
        /// </summary>
        public PrefectureCode Selected { get; set; }
    }

    /// <summary>
    /// One area entry that knows only its name and derives its prefecture list from that name on
    /// demand.
    /// </summary>
    public class PrefectureAreaVM
    {
        public PrefectureAreaVM(string areaName)
        {
            this._areaName = areaName;
        }
        /// <summary>
        /// Set only by the constructor and exposed read-only, so an entry's area, and with it its
        /// prefecture branch, is fixed at creation.
        /// </summary>
        private string _areaName = String.Empty;
        public string AreaName 
        {
            get
            {
                return this._areaName;
            }
        }

        /// <summary>
        /// Null until Prefectures is first read.
        /// </summary>
        private List<PrefectureCode> _prefectures;
        public List<PrefectureCode> Prefectures
        {
            get
            {
                // Filled on first read by exact string equality between AreaName and each area
                // constant, adding the Find results in the order listed; for example, an
                // Area_Shikoku entry gets four.
                if (this._prefectures == null)
                {
                    this._prefectures = new List<PrefectureCode>();
                    // Branch sizes are 7, 7, 9, 7, 5, 4 and 8, totalling 47. A name outside the
                    // constants enters no branch, and the cached list stays empty.
                    if (this.AreaName == PrefectureAreaListVM.Area_HokkaidouTouhoku)
                    {
                        this._prefectures.Add(PrefectureCode.Find("北海道"));
                        this._prefectures.Add(PrefectureCode.Find("青森県"));
                        this._prefectures.Add(PrefectureCode.Find("岩手県"));
                        this._prefectures.Add(PrefectureCode.Find("宮城県"));
                        this._prefectures.Add(PrefectureCode.Find("秋田県"));
                        this._prefectures.Add(PrefectureCode.Find("山形県"));
                        this._prefectures.Add(PrefectureCode.Find("福島県"));
                    }
                    else if (this.AreaName == PrefectureAreaListVM.Area_Kantou)
                    {
                        this._prefectures.Add(PrefectureCode.Find("茨城県"));
                        this._prefectures.Add(PrefectureCode.Find("栃木県"));
                        this._prefectures.Add(PrefectureCode.Find("群馬県"));
                        this._prefectures.Add(PrefectureCode.Find("埼玉県"));
                        this._prefectures.Add(PrefectureCode.Find("千葉県"));
                        this._prefectures.Add(PrefectureCode.Find("東京都"));
                        this._prefectures.Add(PrefectureCode.Find("神奈川県"));
                    }
                    else if (this.AreaName == PrefectureAreaListVM.Area_Chuubu)
                    {
                        this._prefectures.Add(PrefectureCode.Find("新潟県"));
                        this._prefectures.Add(PrefectureCode.Find("富山県"));
                        this._prefectures.Add(PrefectureCode.Find("石川県"));
                        this._prefectures.Add(PrefectureCode.Find("福井県"));
                        this._prefectures.Add(PrefectureCode.Find("山梨県"));
                        this._prefectures.Add(PrefectureCode.Find("長野県"));
                        this._prefectures.Add(PrefectureCode.Find("岐阜県"));
                        this._prefectures.Add(PrefectureCode.Find("静岡県"));
                        this._prefectures.Add(PrefectureCode.Find("愛知県"));
                    }
                    else if (this.AreaName == PrefectureAreaListVM.Area_Kinki)
                    {
                        this._prefectures.Add(PrefectureCode.Find("三重県"));
                        this._prefectures.Add(PrefectureCode.Find("滋賀県"));
                        this._prefectures.Add(PrefectureCode.Find("京都府"));
                        this._prefectures.Add(PrefectureCode.Find("大阪府"));
                        this._prefectures.Add(PrefectureCode.Find("兵庫県"));
                        this._prefectures.Add(PrefectureCode.Find("奈良県"));
                        this._prefectures.Add(PrefectureCode.Find("和歌山県"));
                    }
                    else if (this.AreaName == PrefectureAreaListVM.Area_Chuugoku)
                    {
                        this._prefectures.Add(PrefectureCode.Find("鳥取県"));
                        this._prefectures.Add(PrefectureCode.Find("島根県"));
                        this._prefectures.Add(PrefectureCode.Find("岡山県"));
                        this._prefectures.Add(PrefectureCode.Find("広島県"));
                        this._prefectures.Add(PrefectureCode.Find("山口県"));
                    }
                    else if (this.AreaName == PrefectureAreaListVM.Area_Shikoku)
                    {
                        this._prefectures.Add(PrefectureCode.Find("徳島県"));
                        this._prefectures.Add(PrefectureCode.Find("香川県"));
                        this._prefectures.Add(PrefectureCode.Find("愛媛県"));
                        this._prefectures.Add(PrefectureCode.Find("高知県"));
                    }
                    else if (this.AreaName == PrefectureAreaListVM.Area_KyuusyuuOkiawa)
                    {
                        this._prefectures.Add(PrefectureCode.Find("福岡県"));
                        this._prefectures.Add(PrefectureCode.Find("佐賀県"));
                        this._prefectures.Add(PrefectureCode.Find("長崎県"));
                        this._prefectures.Add(PrefectureCode.Find("熊本県"));
                        this._prefectures.Add(PrefectureCode.Find("大分県"));
                        this._prefectures.Add(PrefectureCode.Find("宮崎県"));
                        this._prefectures.Add(PrefectureCode.Find("鹿児島県"));
                        this._prefectures.Add(PrefectureCode.Find("沖縄県"));
                    }
                }
                // The same cached list is returned on every call and is never rebuilt.
                return this._prefectures;
            }
        }
    }
}
