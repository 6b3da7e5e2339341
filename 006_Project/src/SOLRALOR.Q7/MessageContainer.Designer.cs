namespace SOLRALOR.Q7 {
    using System;
    
    
    /// <summary>
    ///   Container class for all language specific string-properties
    ///   which are compiled from all MessageContainer-instances 
    ///   which are created by the designer.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DesignerCategory("code")]
    public class MessageContainer : global::SOLRALOR.Messages.MessageContainer {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MessageContainer() {
            this.FallbackLanguages = new global::SOLRALOR.Messages.Language_ISO639_1[] {
                    global::SOLRALOR.Messages.Language_ISO639_1.English,
                    global::SOLRALOR.Messages.Language_ISO639_1.Unknown};
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_af = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_af");
            p_WordLang_af.Add(global::SOLRALOR.Messages.Language_ISO639_1.English, "Afrikaans");
            this.AddMessage(p_WordLang_af);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sq = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sq");
            p_WordLang_sq.Add(global::SOLRALOR.Messages.Language_ISO639_1.Albanian, "Albanian");
            this.AddMessage(p_WordLang_sq);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ar = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ar");
            p_WordLang_ar.Add(global::SOLRALOR.Messages.Language_ISO639_1.Arabic, "Arabic");
            this.AddMessage(p_WordLang_ar);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_eu = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_eu");
            p_WordLang_eu.Add(global::SOLRALOR.Messages.Language_ISO639_1.Basque, "Basque");
            this.AddMessage(p_WordLang_eu);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_bg = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_bg");
            p_WordLang_bg.Add(global::SOLRALOR.Messages.Language_ISO639_1.Bulgarian, "Bulgarian");
            this.AddMessage(p_WordLang_bg);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_be = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_be");
            p_WordLang_be.Add(global::SOLRALOR.Messages.Language_ISO639_1.Belarusian, "Belarusian");
            this.AddMessage(p_WordLang_be);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ca = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ca");
            p_WordLang_ca.Add(global::SOLRALOR.Messages.Language_ISO639_1.Catalan, "Catalan");
            this.AddMessage(p_WordLang_ca);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_zh = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_zh");
            p_WordLang_zh.Add(global::SOLRALOR.Messages.Language_ISO639_1.Chinese, "Chinese");
            this.AddMessage(p_WordLang_zh);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_hr = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_hr");
            p_WordLang_hr.Add(global::SOLRALOR.Messages.Language_ISO639_1.Croatian, "Croatian");
            this.AddMessage(p_WordLang_hr);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_cs = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_cs");
            p_WordLang_cs.Add(global::SOLRALOR.Messages.Language_ISO639_1.Czech, "Czech");
            this.AddMessage(p_WordLang_cs);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_da = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_da");
            p_WordLang_da.Add(global::SOLRALOR.Messages.Language_ISO639_1.Danish, "Danish");
            this.AddMessage(p_WordLang_da);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_nl = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_nl");
            p_WordLang_nl.Add(global::SOLRALOR.Messages.Language_ISO639_1.Dutch, "Dutch");
            this.AddMessage(p_WordLang_nl);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_en = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_en");
            p_WordLang_en.Add(global::SOLRALOR.Messages.Language_ISO639_1.English, "English");
            this.AddMessage(p_WordLang_en);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_et = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_et");
            p_WordLang_et.Add(global::SOLRALOR.Messages.Language_ISO639_1.Estonian, "Estonian");
            this.AddMessage(p_WordLang_et);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_fo = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_fo");
            p_WordLang_fo.Add(global::SOLRALOR.Messages.Language_ISO639_1.Faeroese, "Faeroese");
            this.AddMessage(p_WordLang_fo);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_fa = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_fa");
            p_WordLang_fa.Add(global::SOLRALOR.Messages.Language_ISO639_1.Farsi, "Farsi");
            this.AddMessage(p_WordLang_fa);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_fi = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_fi");
            p_WordLang_fi.Add(global::SOLRALOR.Messages.Language_ISO639_1.Finnish, "Finnish");
            this.AddMessage(p_WordLang_fi);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_fr = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_fr");
            p_WordLang_fr.Add(global::SOLRALOR.Messages.Language_ISO639_1.French, "French");
            this.AddMessage(p_WordLang_fr);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_gd = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_gd");
            p_WordLang_gd.Add(global::SOLRALOR.Messages.Language_ISO639_1.Gaelic, "Gaelic");
            this.AddMessage(p_WordLang_gd);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_de = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_de");
            p_WordLang_de.Add(global::SOLRALOR.Messages.Language_ISO639_1.German, "German");
            this.AddMessage(p_WordLang_de);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_el = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_el");
            p_WordLang_el.Add(global::SOLRALOR.Messages.Language_ISO639_1.Greek, "Greek");
            this.AddMessage(p_WordLang_el);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_he = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_he");
            p_WordLang_he.Add(global::SOLRALOR.Messages.Language_ISO639_1.Hebrew, "Hebrew");
            this.AddMessage(p_WordLang_he);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_hi = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_hi");
            p_WordLang_hi.Add(global::SOLRALOR.Messages.Language_ISO639_1.Hindi, "Hindi");
            this.AddMessage(p_WordLang_hi);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_hu = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_hu");
            p_WordLang_hu.Add(global::SOLRALOR.Messages.Language_ISO639_1.Hungarian, "Hungarian");
            this.AddMessage(p_WordLang_hu);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_is = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_is");
            p_WordLang_is.Add(global::SOLRALOR.Messages.Language_ISO639_1.Icelandic, "Icelandic");
            this.AddMessage(p_WordLang_is);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_id = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_id");
            p_WordLang_id.Add(global::SOLRALOR.Messages.Language_ISO639_1.Indonesian, "Indonesian");
            this.AddMessage(p_WordLang_id);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_it = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_it");
            p_WordLang_it.Add(global::SOLRALOR.Messages.Language_ISO639_1.Italian, "Italian");
            this.AddMessage(p_WordLang_it);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ja = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ja");
            p_WordLang_ja.Add(global::SOLRALOR.Messages.Language_ISO639_1.Japanese, "Japanese");
            this.AddMessage(p_WordLang_ja);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ko = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ko");
            p_WordLang_ko.Add(global::SOLRALOR.Messages.Language_ISO639_1.Korean, "Korean");
            this.AddMessage(p_WordLang_ko);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_lv = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_lv");
            p_WordLang_lv.Add(global::SOLRALOR.Messages.Language_ISO639_1.Latvian, "Latvian");
            this.AddMessage(p_WordLang_lv);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_lt = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_lt");
            p_WordLang_lt.Add(global::SOLRALOR.Messages.Language_ISO639_1.Lithuanian, "Lithuanian");
            this.AddMessage(p_WordLang_lt);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_mk = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_mk");
            p_WordLang_mk.Add(global::SOLRALOR.Messages.Language_ISO639_1.Macedonian, "Macedonian");
            this.AddMessage(p_WordLang_mk);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ms = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ms");
            p_WordLang_ms.Add(global::SOLRALOR.Messages.Language_ISO639_1.Malaysian, "Malaysian");
            this.AddMessage(p_WordLang_ms);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_mt = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_mt");
            p_WordLang_mt.Add(global::SOLRALOR.Messages.Language_ISO639_1.Maltese, "Maltese");
            this.AddMessage(p_WordLang_mt);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_no = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_no");
            p_WordLang_no.Add(global::SOLRALOR.Messages.Language_ISO639_1.Norwegian, "Norwegian");
            this.AddMessage(p_WordLang_no);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_pl = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_pl");
            p_WordLang_pl.Add(global::SOLRALOR.Messages.Language_ISO639_1.Polish, "Polish");
            this.AddMessage(p_WordLang_pl);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_pt = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_pt");
            p_WordLang_pt.Add(global::SOLRALOR.Messages.Language_ISO639_1.Portuguese, "Portuguese");
            this.AddMessage(p_WordLang_pt);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_rm = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_rm");
            p_WordLang_rm.Add(global::SOLRALOR.Messages.Language_ISO639_1.Rhaeto, "Rhaeto");
            this.AddMessage(p_WordLang_rm);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ro = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ro");
            p_WordLang_ro.Add(global::SOLRALOR.Messages.Language_ISO639_1.Romanian, "Romanian");
            this.AddMessage(p_WordLang_ro);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ru = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ru");
            p_WordLang_ru.Add(global::SOLRALOR.Messages.Language_ISO639_1.Russian, "Russian");
            this.AddMessage(p_WordLang_ru);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sz = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sz");
            p_WordLang_sz.Add(global::SOLRALOR.Messages.Language_ISO639_1.Sami, "Sami");
            this.AddMessage(p_WordLang_sz);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sr = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sr");
            p_WordLang_sr.Add(global::SOLRALOR.Messages.Language_ISO639_1.Serbian, "Serbian");
            this.AddMessage(p_WordLang_sr);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sk = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sk");
            p_WordLang_sk.Add(global::SOLRALOR.Messages.Language_ISO639_1.Slovak, "Slovak");
            this.AddMessage(p_WordLang_sk);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sl = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sl");
            p_WordLang_sl.Add(global::SOLRALOR.Messages.Language_ISO639_1.Slovenian, "Slovenian");
            this.AddMessage(p_WordLang_sl);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sb = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sb");
            p_WordLang_sb.Add(global::SOLRALOR.Messages.Language_ISO639_1.Sorbian, "Sorbian");
            this.AddMessage(p_WordLang_sb);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_es = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_es");
            p_WordLang_es.Add(global::SOLRALOR.Messages.Language_ISO639_1.Spanish, "Spanish");
            this.AddMessage(p_WordLang_es);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sx = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sx");
            p_WordLang_sx.Add(global::SOLRALOR.Messages.Language_ISO639_1.Sutu, "Sutu");
            this.AddMessage(p_WordLang_sx);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_sv = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_sv");
            p_WordLang_sv.Add(global::SOLRALOR.Messages.Language_ISO639_1.Swedish, "Swedish");
            this.AddMessage(p_WordLang_sv);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_th = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_th");
            p_WordLang_th.Add(global::SOLRALOR.Messages.Language_ISO639_1.Thai, "Thai");
            this.AddMessage(p_WordLang_th);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ts = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ts");
            p_WordLang_ts.Add(global::SOLRALOR.Messages.Language_ISO639_1.Tsonga, "Tsonga");
            this.AddMessage(p_WordLang_ts);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_tn = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_tn");
            p_WordLang_tn.Add(global::SOLRALOR.Messages.Language_ISO639_1.Tswana, "Tswana");
            this.AddMessage(p_WordLang_tn);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_tr = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_tr");
            p_WordLang_tr.Add(global::SOLRALOR.Messages.Language_ISO639_1.Turkish, "Turkish");
            this.AddMessage(p_WordLang_tr);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_uk = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_uk");
            p_WordLang_uk.Add(global::SOLRALOR.Messages.Language_ISO639_1.Ukrainian, "Ukrainian");
            this.AddMessage(p_WordLang_uk);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ur = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ur");
            p_WordLang_ur.Add(global::SOLRALOR.Messages.Language_ISO639_1.Urdu, "Urdu");
            this.AddMessage(p_WordLang_ur);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ve = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ve");
            p_WordLang_ve.Add(global::SOLRALOR.Messages.Language_ISO639_1.Venda, "Venda");
            this.AddMessage(p_WordLang_ve);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_vi = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_vi");
            p_WordLang_vi.Add(global::SOLRALOR.Messages.Language_ISO639_1.Vietnamese, "Vietnamese");
            this.AddMessage(p_WordLang_vi);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_xh = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_xh");
            p_WordLang_xh.Add(global::SOLRALOR.Messages.Language_ISO639_1.Xhosa, "Xhosa");
            this.AddMessage(p_WordLang_xh);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_zu = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_zu");
            p_WordLang_zu.Add(global::SOLRALOR.Messages.Language_ISO639_1.Zulu, "Zulu");
            this.AddMessage(p_WordLang_zu);
            global::SOLRALOR.Messages.MessageContainer.Message p_WordLang_ji = new global::SOLRALOR.Messages.MessageContainer.Message("WordLang_ji");
            p_WordLang_ji.Add(global::SOLRALOR.Messages.Language_ISO639_1.Yiddish, "Yiddish");
            this.AddMessage(p_WordLang_ji);
        }

		[global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_af {
            get { 
                return this["WordLang_af"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sq {
            get { 
                return this["WordLang_sq"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ar {
            get { 
                return this["WordLang_ar"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_eu {
            get { 
                return this["WordLang_eu"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_bg {
            get { 
                return this["WordLang_bg"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_be {
            get { 
                return this["WordLang_be"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ca {
            get { 
                return this["WordLang_ca"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_zh {
            get { 
                return this["WordLang_zh"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_hr {
            get { 
                return this["WordLang_hr"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_cs {
            get { 
                return this["WordLang_cs"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_da {
            get { 
                return this["WordLang_da"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_nl {
            get { 
                return this["WordLang_nl"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_en {
            get { 
                return this["WordLang_en"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_et {
            get { 
                return this["WordLang_et"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_fo {
            get { 
                return this["WordLang_fo"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_fa {
            get { 
                return this["WordLang_fa"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_fi {
            get { 
                return this["WordLang_fi"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_fr {
            get { 
                return this["WordLang_fr"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_gd {
            get { 
                return this["WordLang_gd"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_de {
            get { 
                return this["WordLang_de"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_el {
            get { 
                return this["WordLang_el"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_he {
            get { 
                return this["WordLang_he"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_hi {
            get { 
                return this["WordLang_hi"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_hu {
            get { 
                return this["WordLang_hu"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_is {
            get { 
                return this["WordLang_is"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_id {
            get { 
                return this["WordLang_id"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_it {
            get { 
                return this["WordLang_it"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ja {
            get { 
                return this["WordLang_ja"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ko {
            get { 
                return this["WordLang_ko"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_lv {
            get { 
                return this["WordLang_lv"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_lt {
            get { 
                return this["WordLang_lt"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_mk {
            get { 
                return this["WordLang_mk"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ms {
            get { 
                return this["WordLang_ms"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_mt {
            get { 
                return this["WordLang_mt"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_no {
            get { 
                return this["WordLang_no"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_pl {
            get { 
                return this["WordLang_pl"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_pt {
            get { 
                return this["WordLang_pt"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_rm {
            get { 
                return this["WordLang_rm"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ro {
            get { 
                return this["WordLang_ro"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ru {
            get { 
                return this["WordLang_ru"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sz {
            get { 
                return this["WordLang_sz"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sr {
            get { 
                return this["WordLang_sr"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sk {
            get { 
                return this["WordLang_sk"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sl {
            get { 
                return this["WordLang_sl"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sb {
            get { 
                return this["WordLang_sb"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_es {
            get { 
                return this["WordLang_es"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sx {
            get { 
                return this["WordLang_sx"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_sv {
            get { 
                return this["WordLang_sv"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_th {
            get { 
                return this["WordLang_th"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ts {
            get { 
                return this["WordLang_ts"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_tn {
            get { 
                return this["WordLang_tn"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_tr {
            get { 
                return this["WordLang_tr"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_uk {
            get { 
                return this["WordLang_uk"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ur {
            get { 
                return this["WordLang_ur"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ve {
            get { 
                return this["WordLang_ve"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_vi {
            get { 
                return this["WordLang_vi"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_xh {
            get { 
                return this["WordLang_xh"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_zu {
            get { 
                return this["WordLang_zu"];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public string WordLang_ji {
            get { 
                return this["WordLang_ji"];
            }
        }
    }
}
