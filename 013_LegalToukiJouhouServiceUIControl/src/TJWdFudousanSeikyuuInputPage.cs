/*
 * Recognizes the real-estate request input page by its HTML title and turns navigation commands
 * into actions on the live HTML document. GetCmd checks the argument, finds the page's forms and
 * then returns a command. For a prefecture choice, the command sets the select element later. For
 * moving to confirmation, every request field is filled at once, and the command clicks the submit
 * button. The input form and the submit form are told apart by their action attribute. Field
 * setters touch the DOM only when the value differs, then raise click or change so page scripts
 * react.
 */
using System;
using System.Windows.Forms;
using Legal.ToukiJouhouService.DataModel;


namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc
{
    internal class TJWdFudousanSeikyuuInputPage
        : TJWdPageBase, ITJSWebDocFudousanSeikyuuInput
    {
        /// <summary>
        /// The title this page is recognised by; IsMatchTitle hands it to the base check.
        /// </summary>
        const string PageTitle = "請求事項入力（不動産登記情報）";

        public static bool IsMatchTitle(string htmlTitle)
        {
            return IsMatchTitle(htmlTitle, PageTitle);
        }

        /// <summary>
        /// Registers the page under TJSWebDocType.TJWdFudousanSeikyuuMain so base-class logic can
        /// identify it.
        /// </summary>
        public TJWdFudousanSeikyuuInputPage()
            : base(TJSWebDocType.TJWdFudousanSeikyuuMain)
        {
        }

        /// <summary>
        /// Every failure path throws TJSNavigationException with NavigationError rather than
        /// returning null, so a returned command is ready to execute.
        /// </summary>
        public override ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            switch (cmdType)
            {
                case TJSCmdType.SelectPrefecture:
                    {
                        // A null argument is rejected here with the "not specified" message. A
                        // non-string argument fails the cast below instead.
                        if (args == null)
                        {
                            throw new TJSNavigationException(
                                "都道府県名が指定されていません", TJSNavigationFinishReason.NavigationError);
                        }

                        string pref;
                        // An argument of the wrong type makes the cast throw; it is rethrown as a
                        // navigation exception keeping the original as inner exception.
                        try
                        {
                            pref = (string)args;
                        }
                        catch (Exception e)
                        {
                            throw new TJSNavigationException(
                                "都道府県名が設定できませんでした", TJSNavigationFinishReason.NavigationError, e);
                        }
                        if (string.IsNullOrEmpty(pref))
                        {
                            throw new TJSNavigationException(
                                "都道府県名が指定されていません", TJSNavigationFinishReason.NavigationError);
                        }

                        // The form is looked up fresh each call, so the command binds to whatever
                        // document is loaded now.
                        InputForm frm = FindInputForm();
                        if (frm == null)
                        {
                            throw new TJSNavigationException(
                                "検索条件フォームが見つかりません", TJSNavigationFinishReason.NavigationError);
                        }

                        HtmlElement select = frm.GetSelectPrefectureElement();
                        // A negative index means no option of the select matches the given name,
                        // and that is reported as an unselectable prefecture.
                        int optIdx = HtUtil.FindSelectOptionIdx(select, pref);
                        if (optIdx < 0)
                        {
                            throw new TJSNavigationException(
                                "指定の都道府県は選択できません", TJSNavigationFinishReason.NavigationError);
                        }
                        // Only the index is captured here; the select element is not changed until
                        // the command's Execute runs.
                        return new SelectPrefectureCmd(select, optIdx);
                    }

                // Unlike the prefecture case, the form is filled now during GetCmd and only the
                // submit click is deferred. If a later check throws, the fields already set stay
                // changed.
                case TJSCmdType.MoveToSeikyuuJikouKakunin:
                    {
                        if (args == null)
                        {
                            throw new TJSNavigationException(
                                "請求事項が指定されていません", TJSNavigationFinishReason.NavigationError);
                        }

                        TJSFudousanSeikyuuJikou jikou;
                        try
                        {
                            jikou = (TJSFudousanSeikyuuJikou)args;
                        }
                        catch (Exception e)
                        {
                            throw new TJSNavigationException(
                                "請求事項が設定できませんでした", TJSNavigationFinishReason.NavigationError, e);
                        }

                        // The input form is the first form with no action attribute (see
                        // FindInputForm).
                        InputForm frm = FindInputForm();
                        if (frm == null)
                        {
                            throw new TJSNavigationException(
                                "検索条件フォームが見つかりません", TJSNavigationFinishReason.NavigationError);
                        }
                        frm.FillSeikyuuJikou(jikou);

                        // The submit form is searched after filling, as a separate form with a
                        // non-empty action that holds the confirm button.
                        MoveSeikyuuKakuninForm kkKakuninForm = GetSeikyuuKakuninForm();
                        if (kkKakuninForm == null)
                        {
                            throw new TJSNavigationException(
                                "送信フォームが認識できません", TJSNavigationFinishReason.NavigationError);
                        }
                        HtmlElement submitBtn = kkKakuninForm.SubmitButtonElement;
                        if (submitBtn == null)
                        {
                            throw new TJSNavigationException(
                                "送信ボタンが認識できません", TJSNavigationFinishReason.NavigationError);
                        }
                        return new TJCmdClickOrOnClick(submitBtn);
                    }

                // SelectSyozai is listed only to route it explicitly to the base implementation,
                // the same as any unlisted command.
                case TJSCmdType.SelectSyozai:
                default:
                    return base.GetCmd(cmdType, args);
            }
        }

        /// <summary>
        /// Returns a new wrapper for the first form whose action attribute is null or empty, or
        /// null if none has that. A new wrapper each call means its cached elements never outlive
        /// one command.
        /// </summary>
        InputForm FindInputForm()
        {
            foreach (HtmlElement frm in HtmlDocument.Forms)
            {
                string action = HtUtil.GetAttrAction(frm);
                if (string.IsNullOrEmpty(action))
                {
                    return new InputForm(frm);
                }
            }
            return null;
        }

        /// <summary>
        /// Scans forms with a non-empty action and wraps the first one that contains the confirm
        /// button. It returns null when none qualifies.
        /// </summary>
        MoveSeikyuuKakuninForm GetSeikyuuKakuninForm()
        {
            foreach (HtmlElement frm in HtmlDocument.Forms)
            {
                string action = HtUtil.GetAttrAction(frm);
                if (!string.IsNullOrEmpty(action))
                {
                    if (MoveSeikyuuKakuninForm.MatchForm(frm))
                    {
                        return new MoveSeikyuuKakuninForm(frm);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only when the submit form exists and its p_toki field holds a site code. Absent,
        /// empty or "0000" all count as not selected.
        /// </summary>
        public bool IsSyozaiSelected()
        {
            MoveSeikyuuKakuninForm kkKakuninForm = GetSeikyuuKakuninForm();
            return kkKakuninForm != null && kkKakuninForm.HasSiteCode();
        }

        /// <summary>
        /// Deferred command that applies a prefecture choice: it stores the select element and
        /// option index until Execute.
        /// </summary>
        class SelectPrefectureCmd : ITJSCmd
        {
            HtmlElement _element;
            int _selIdx;

            public SelectPrefectureCmd(HtmlElement selectElement, int selIdx)
            {
                _element = selectElement;
                _selIdx = selIdx;
            }

            public void Execute()
            {
                // selectedIndex is set as a string attribute. onChange is raised afterwards
                // because setting the index alone fires no page script.
                _element.SetAttribute("selectedIndex", _selIdx.ToString());
                _element.RaiseEvent("onChange");
            }
        }

        /// <summary>
        /// Wraps the input form. The checkbox and the lot/house number field are looked up lazily
        /// and cached per wrapper. The radio groups are re-read on every access.
        /// </summary>
        class InputForm
        {
            HtmlElement _frm;
            HtmlElement _heisaElement;
            HtmlElement _chibanOrKaokuBangouElement;

            public InputForm(HtmlElement frm) { _frm = frm; }

            public HtmlElement Form { get { return _frm; } }

            public HtmlElement GetSelectPrefectureElement()
            {
                // Takes the first select named p_todouhuken inside this form.
                return Form.GetElementsByTagName("select").GetElementsByName("p_todouhuken")[0];
            }

            /// <summary>
            /// Validates the request, then sets the fields in a fixed order: Heisa, kind, Syubetsu,
            /// number, Kyoutan. Each setter raises its own event when it changes something.
            /// </summary>
            public void FillSeikyuuJikou(TJSFudousanSeikyuuJikou jikou)
            {
                if (jikou == null)
                {
                    throw new TJSNavigationException(
                        "請求事項が指定されていません", TJSNavigationFinishReason.NavigationError);
                }
                // An empty lot/house number is rejected before any field is touched, so invalid
                // input leaves the form unchanged.
                if (string.IsNullOrEmpty(jikou.ChibanOrKaoku))
                {
                    throw new TJSNavigationException(
                        "地番又は家屋番号が指定されていません", TJSNavigationFinishReason.NavigationError);
                }

                Heisa = jikou.Heisa;
                SeikyuuSyurui = jikou.Syurui;
                Syubetsu = jikou.FudousanKind;
                ChibanOrKaokuBangou = jikou.ChibanOrKaoku;
                // Any Kyoutan value other than Nashi becomes true, which selects the second
                // p_kyodo radio.
                Kyoutan = jikou.Kyoutan != TJSKyoutanSeikyuu.Nashi;
            }

            /// <summary>
            /// Reflects the checked state of the p_heisa input.
            /// </summary>
            public bool Heisa
            {
                get
                {
                    return HtUtil.GetElementChecked(HeisaElement);
                }
                set
                {
                    // Comparing first means no click is raised when the box already has the
                    // requested state.
                    if (value != Heisa)
                    {
                        HtmlElement e = HeisaElement;
                        HtUtil.SetElementChecked(e, value);
                        HtUtil.ClickOrOnClick(e);
                    }
                }
            }

            /// <summary>
            /// Cached after the first lookup. GetSingleInputElementByName throws if the form has no
            /// p_heisa input, so this never returns null.
            /// </summary>
            HtmlElement HeisaElement
            {
                get
                {
                    if (_heisaElement == null)
                    {
                        _heisaElement = GetSingleInputElementByName("p_heisa");
                    }
                    return _heisaElement;
                }
            }

            /// <summary>
            /// Maps the p_jikou radio group to a request kind by value attribute, "1" to "6" in
            /// enum order. For example, a checked radio with value "3" gives TimeStamp_Wakeyomi.
            /// </summary>
            public TJSFudousanSeikyuuSyurui SeikyuuSyurui
            {
                // Returns the kind of the first checked radio. It throws if that radio's value is
                // outside "1" to "6", or if no radio is checked.
                get
                {
                    HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                    HtmlElementCollection elems = inputElems.GetElementsByName("p_jikou");
                    foreach (HtmlElement elem in elems)
                    {
                        if (HtUtil.GetElementChecked(elem))
                        {
                            string value = HtUtil.GetAttrValue(elem);

                            if (value.Equals("1"))
                            {
                                return TJSFudousanSeikyuuSyurui.Touki;
                            }
                            if (value.Equals("2"))
                            {
                                return TJSFudousanSeikyuuSyurui.TimeStamp_Ninshou;
                            }
                            if (value.Equals("3"))
                            {
                                return TJSFudousanSeikyuuSyurui.TimeStamp_Wakeyomi;
                            }
                            if (value.Equals("4"))
                            {
                                return TJSFudousanSeikyuuSyurui.TimeStamp_SyutokuToritome;
                            }
                            if (value.Equals("5"))
                            {
                                return TJSFudousanSeikyuuSyurui.TimeStamp_KazokuSyutokuToritome;
                            }
                            if (value.Equals("6"))
                            {
                                return TJSFudousanSeikyuuSyurui.TimeStamp_SonotaToritome;
                            }
                            throw new TJSNavigationException(
                                "認識できない種類です", TJSNavigationFinishReason.NavigationError);
                        }
                    }
                    throw new TJSNavigationException(
                        "種類を認識できません", TJSNavigationFinishReason.NavigationError);
                }
                set
                {
                    // Calling the getter first means the setter also throws when no radio is
                    // currently checked, before anything is changed.
                    if (value == SeikyuuSyurui)
                    {
                        return;
                    }
                    HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                    HtmlElementCollection elems = inputElems.GetElementsByName("p_jikou");
                    HtmlElement target = null;
                    // Picks the first radio whose value maps to the requested kind. For example,
                    // TimeStamp_Ninshou needs a radio with value "2".
                    foreach (HtmlElement elem in elems)
                    {
                        bool match = false;
                        string attrValue = HtUtil.GetAttrValue(elem);
                        if (attrValue.Equals("1") && value == TJSFudousanSeikyuuSyurui.Touki)
                        {
                            match = true;
                        }
                        else if (attrValue.Equals("2") && value == TJSFudousanSeikyuuSyurui.TimeStamp_Ninshou)
                        {
                            match = true;
                        }
                        else if (attrValue.Equals("3") && value == TJSFudousanSeikyuuSyurui.TimeStamp_Wakeyomi)
                        {
                            match = true;
                        }
                        else if (attrValue.Equals("4") && value == TJSFudousanSeikyuuSyurui.TimeStamp_SyutokuToritome)
                        {
                            match = true;
                        }
                        else if (attrValue.Equals("5") && value == TJSFudousanSeikyuuSyurui.TimeStamp_KazokuSyutokuToritome)
                        {
                            match = true;
                        }
                        else if (attrValue.Equals("6") && value == TJSFudousanSeikyuuSyurui.TimeStamp_SonotaToritome)
                        {
                            match = true;
                        }
                        if (match)
                        {
                            target = elem;
                            break;
                        }
                    }
                    // Thrown when the page offers no radio for the requested kind.
                    if (target == null)
                    {
                        throw new TJSNavigationException(
                            "設定対象が見つかりません", TJSNavigationFinishReason.NavigationError);
                    }
                    // The radio is marked checked, then clicked so that page handlers tied to the
                    // selection run.
                    HtUtil.SetElementChecked(target, true);
                    HtUtil.ClickOrOnClick(target);
                }
            }

            /// <summary>
            /// Treats the first two p_syubetu radios as Tatemono and TatemonoKukaku. The getter
            /// needs at least one radio, the setter at least two.
            /// </summary>
            public TJSFudousanKind Syubetsu
            {
                get
                {
                    HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                    HtmlElementCollection elems = inputElems.GetElementsByName("p_syubetu");
                    if (elems.Count < 1)
                    {
                        throw new TJSNavigationException(
                            "種別を認識できません", TJSNavigationFinishReason.NavigationError);
                    }
                    // Only the first radio is inspected: checked means Tatemono, anything else,
                    // including nothing checked, means TatemonoKukaku.
                    if (HtUtil.GetElementChecked(elems[0]))
                    {
                        return TJSFudousanKind.Tatemono;
                    }
                    else
                    {
                        return TJSFudousanKind.TatemonoKukaku;
                    }
                }
                set
                {
                    if (value != Syubetsu)
                    {
                        HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                        HtmlElementCollection elems = inputElems.GetElementsByName("p_syubetu");
                        if (elems.Count < 2)
                        {
                            throw new TJSNavigationException(
                                "種別を認識できません", TJSNavigationFinishReason.NavigationError);
                        }
                        HtmlElement target;
                        // Any kind other than TatemonoKukaku selects the first radio.
                        if (value == TJSFudousanKind.TatemonoKukaku)
                        {
                            target = elems[1];
                        }
                        else
                        {
                            target = elems[0];
                        }
                        HtUtil.SetElementChecked(target, true);
                        HtUtil.ClickOrOnClick(target);
                    }
                }
            }

            /// <summary>
            /// Reads and writes the value attribute of the p_kaoku input. Equals is called on the
            /// new value, so it must not be null; FillSeikyuuJikou guarantees a non-empty string.
            /// </summary>
            public string ChibanOrKaokuBangou
            {
                get
                {
                    return HtUtil.GetAttrValue(ChibanOrKaokuBangouElement);
                }
                set
                {
                    if (!value.Equals(ChibanOrKaokuBangou))
                    {
                        HtmlElement e = ChibanOrKaokuBangouElement;
                        HtUtil.SetAttrValue(e, value);
                        // A text field gets a change event rather than a click, so page scripts
                        // see the new value.
                        HtUtil.RaiseOnChange(e);
                    }
                }
            }

            HtmlElement ChibanOrKaokuBangouElement
            {
                get
                {
                    if (_chibanOrKaokuBangouElement == null)
                    {
                        _chibanOrKaokuBangouElement = GetSingleInputElementByName("p_kaoku");
                    }
                    return _chibanOrKaokuBangouElement;
                }
            }

            /// <summary>
            /// Maps the p_kyodo radio pair to a flag. The first radio checked means false, and any
            /// other state means true.
            /// </summary>
            public bool Kyoutan
            {
                get
                {
                    HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                    HtmlElementCollection elems = inputElems.GetElementsByName("p_kyodo");
                    if (elems.Count < 1)
                    {
                        throw new TJSNavigationException(
                            "共同担保目録を認識できません", TJSNavigationFinishReason.NavigationError);
                    }
                    return !HtUtil.GetElementChecked(elems[0]);
                }
                set
                {
                    if (value != Kyoutan)
                    {
                        HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                        HtmlElementCollection elems = inputElems.GetElementsByName("p_kyodo");
                        if (elems.Count < 2)
                        {
                            throw new TJSNavigationException(
                                "共同担保目録を認識できません", TJSNavigationFinishReason.NavigationError);
                        }
                        HtmlElement target;
                        // true selects the second radio and false the first, mirroring the
                        // getter's reading.
                        if (value)
                        {
                            target = elems[1];
                        }
                        else
                        {
                            target = elems[0];
                        }
                        HtUtil.SetElementChecked(target, true);
                        HtUtil.ClickOrOnClick(target);
                    }
                }
            }

            /// <summary>
            /// Returns the first input with the given name. It throws with the name in the message
            /// when there is none, so callers never handle null.
            /// </summary>
            HtmlElement GetSingleInputElementByName(string name)
            {
                HtmlElement elem = null;
                HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                HtmlElementCollection elems = inputElems.GetElementsByName(name);
                if (elems.Count > 0)
                {
                    elem = elems[0];
                }
                if (elem == null)
                {
                    string msg = name + "が認識できません";
                    throw new TJSNavigationException(
                        msg, TJSNavigationFinishReason.NavigationError);
                }
                return elem;
            }
        }

        /// <summary>
        /// Wraps the form that moves on to request confirmation: it exposes its p_toki site code
        /// and its confirm button.
        /// </summary>
        class MoveSeikyuuKakuninForm
        {
            HtmlElement _frm;
            HtmlElement _submitBtnElement;

            public MoveSeikyuuKakuninForm(HtmlElement frm){ _frm = frm; }

            public HtmlElement Form { get { return _frm; } }

            /// <summary>
            /// Value of the first p_toki input, or null when the form has none.
            /// </summary>
            public string GetSiteCode()
            {
                HtmlElementCollection inputElems = HtUtil.GetInputElements(_frm);
                HtmlElementCollection elems = inputElems.GetElementsByName("p_toki");
                if (elems.Count > 0)
                {
                    return HtUtil.GetAttrValue(elems[0]);
                }
                return null;
            }

            /// <summary>
            /// サイトコードが設定されていればtrue
            /// サイトコードがなければ選択されていないのでfalse
            /// </summary>
            public bool HasSiteCode()
            {
                string siteCode = GetSiteCode();
                // "0000" is treated the same as a missing or empty code.
                if (string.IsNullOrEmpty(siteCode) || siteCode.Equals("0000"))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// A form qualifies only by containing the confirm button; its action is checked by the
            /// caller.
            /// </summary>
            public static bool MatchForm(HtmlElement frm)
            {
                HtmlElement submitBtn = FindSubmitButton(frm);
                if (submitBtn == null)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Scans the form's inputs for type "button", compared case-insensitively, whose value
            /// contains the confirm label. The label's full-width spaces must be present for the
            /// substring to match.
            /// </summary>
            static HtmlElement FindSubmitButton(HtmlElement frm)
            {
                HtmlElementCollection inputElems = HtUtil.GetInputElements(frm);
                foreach (HtmlElement input in inputElems)
                {
                    string type = HtUtil.GetAttrType(input);
                    if (string.IsNullOrEmpty(type))
                    {
                        continue;
                    }
                    if (!type.Equals("button", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string value = HtUtil.GetAttrValue(input);
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }
                    if (value.IndexOf("請　求　事　項　確　認　へ　進　む") >= 0)
                    {
                        return input;
                    }
                }
                return null;
            }

            /// <summary>
            /// Searched on first access and cached. A null result is not cached, so a later access
            /// searches again.
            /// </summary>
            public HtmlElement SubmitButtonElement
            {
                get
                {
                    if (_submitBtnElement == null)
                    {
                        _submitBtnElement = FindSubmitButton(_frm);
                    }
                    return _submitBtnElement;
                }
            }
        }
    }
}
