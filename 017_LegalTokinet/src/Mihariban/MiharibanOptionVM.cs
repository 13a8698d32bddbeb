/*
 * A binding object over a MiharibanOption. Most properties read from and write straight into that
 * option object, and none of them raise change notifications. HoshuID is the exception: it reads
 * and writes the static UserLic store instead. IsNikon and MinTime are computed from global
 * settings. SyoriJokyos wraps each progress item of the option, together with its Japanese label,
 * and builds that list once on first read.
 */
using System.Collections.Generic;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel.Mihariban;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.Tokinet.Mihariban
{
    /// <summary>
    /// オプションのViewModel
    /// </summary>
    public class MiharibanOptionVM
    {
        MiharibanOption _option;
        List<SyoriJokyoOptionItemVM> _syoriJokyos = null;

        /// <summary>
        /// The setters below change this option object in place. Nothing in this class saves it.
        /// </summary>
        public MiharibanOptionVM(MiharibanOption option)
        {
            _option = option;
        }

        /// <summary>
        /// 日本法制の見張り番であるか
        /// </summary>
        public bool IsNikon
        {
            get
            {
                return LglTopicsService.Instance.IsBellerio;
            }
        }

        /// <summary>
        /// ユーザーIDを設定／取得します
        /// </summary>
        public string HoshuID
        {
            // The ID lives in the static UserLic, not in the option, so the same value is also
            // seen through WhatsNewOptionVM.HoshuID.
            get { return UserLic.HoshuID; }
            set { UserLic.HoshuID = value; }
        }

        /// <summary>
        /// クライアントのみチェックを設定／取得します
        /// </summary>
        public bool ClientOnly
        {
            get { return _option.ClientOnly; }
            set { _option.ClientOnly = value; }
        }

        /// <summary>
        /// Webのみチェックを設定／取得します
        /// </summary>
        public bool WebCheck
        {
            get { return _option.WebCheck; }
            set { _option.WebCheck = value; }
        }

        /// <summary>
        /// 判定方法リスト
        /// </summary>
        public List<ExecMode> ExecModes
        {
            get { return _option.ExecModes; }
        }

        /// <summary>
        /// 判定方法を設定／取得します
        /// </summary>
        public ExecMode ExecuteSetting
        {
            get { return _option.ExecuteSetting; }
            set { _option.ExecuteSetting = value; }
        }

        /// <summary>
        /// 個別案件お知らせを利用するか設定／取得します
        /// </summary>
        public bool UseWhatsNew
        {
            get { return _option.WhatsNew; }
            set { _option.WhatsNew = value; }
        }

        /// <summary>
        /// 法人申請通信時刻を設定／取得します(HH:mm形式)
        /// </summary>
        public string CommunicateTime
        {
            // The value is passed through unchecked. Nothing here enforces the HH:mm form.
            get { return _option.CommunicateTime; }
            set { _option.CommunicateTime = value; }
        }

        /// <summary>
        /// 個人申請通信時刻を設定／取得します(HH:mm形式)
        /// </summary>
        public string SonotaCommunicateTime
        {
            get { return _option.SonotaCommunicateTime; }
            set { _option.SonotaCommunicateTime = value; }
        }

        /// <summary>
        /// 間隔を設定／取得します
        /// </summary>
        public string Interval
        {
            get { return _option.Interval; }
            set { _option.Interval = value; }
        }

        public string MinTime
        {
            get
            {
                // A demo setting lowers the returned value from "01:00" to "00:01".
                if (DemoSetting.IsExistTokinetDemoSetting)
                {
                    return "00:01";
                }
                else
                {
                    return "01:00";
                }
            }
        }

        /// <summary>
        /// 進捗具合を取得します。
        /// </summary>
        public List<SyoriJokyoOptionItemVM> SyoriJokyos
        {
            get
            {
                // The list is built on the first read and then reused, so later changes to
                // _option.SyoriJokyos do not show up here.
                if (_syoriJokyos == null)
                {
                    _syoriJokyos = new List<SyoriJokyoOptionItemVM>();

                    // If enumeration or the label lookup throws, the list keeps only the items
                    // added before the failure. Because it is no longer null, it is never rebuilt.
                    try
                    {
                        foreach (SyorijokyoOptionItem item in _option.SyoriJokyos)
                        {
                            // Title comes from WsShoriJokyoStatus.GetJpString for the item's Code,
                            // so each entry pairs the item with its display text.
                            _syoriJokyos.Add(new SyoriJokyoOptionItemVM()
                            {
                                Item = item,
                                Title = WsShoriJokyoStatus.GetJpString(item.Code)
                            });
                        }
                    }
                    catch
                    {
                        //error
                    }
                }

                return _syoriJokyos;
            }
        }
    }

    /// <summary>
    /// 進捗具合選択肢
    /// </summary>
    public class SyoriJokyoOptionItemVM
    {
        /// <summary>
        /// アイテム
        /// </summary>
        public SyorijokyoOptionItem Item { get; set; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }
    }
}
