namespace SOLRALOR.Messages
{
    /// <summary>
    /// Language codes (ISO 639-1) of languages whose character set is represented by Cp1252 (Latin-1)
    /// </summary>
    public enum Language_ISO639_1 : int
    {
        /// <summary>
        /// Something that could be used if the current thread's language or UI language is not available in the
        /// MessageContainer. The 'None' language then translates into 'all languages'.
        /// </summary>
        None,

        /// <summary>
        /// Afrikaans (af)
        /// </summary>
        [LanguageName_ISO639_1("af")]
        Afrikaans,
        /// <summary>
        /// Albanian (sq)
        /// </summary>
        [LanguageName_ISO639_1("sq")]
        Albanian,
        /// <summary>
        /// Arabic (ar)
        /// </summary>
        [LanguageName_ISO639_1("ar")]
        Arabic,
        /// <summary>
        /// Basque (eu)
        /// </summary>
        [LanguageName_ISO639_1("eu")]
        Basque,
        /// <summary>
        /// Bulgarian (bg)
        /// </summary>
        [LanguageName_ISO639_1("bg")]
        Bulgarian,
        /// <summary>
        /// Belarusian (be)
        /// </summary>
        [LanguageName_ISO639_1("be")]
        Belarusian,
        /// <summary>
        /// Catalan (ca)
        /// </summary>
        [LanguageName_ISO639_1("ca")]
        Catalan,
        /// <summary>
        /// Chinese (zh)
        /// </summary>
        [LanguageName_ISO639_1("zh")]
        Chinese,
        /// <summary>
        /// Croatian (hr)
        /// </summary>
        [LanguageName_ISO639_1("hr")]
        Croatian,
        /// <summary>
        /// Czech (cs)
        /// </summary>
        [LanguageName_ISO639_1("cs")]
        Czech,
        /// <summary>
        /// Danish (da)
        /// </summary>
        [LanguageName_ISO639_1("da")]
        Danish,
        /// <summary>
        /// Dutch (nl)
        /// </summary>
        [LanguageName_ISO639_1("nl")]
        Dutch,
        /// <summary>
        /// English (en)
        /// </summary>
        [LanguageName_ISO639_1("en")]
        English,
        /// <summary>
        /// Estonian (et)
        /// </summary>
        [LanguageName_ISO639_1("et")]
        Estonian,
        /// <summary>
        /// Faeroese (fo)
        /// </summary>
        [LanguageName_ISO639_1("fo")]
        Faeroese,
        /// <summary>
        /// Farsi (fa)
        /// </summary>
        [LanguageName_ISO639_1("fa")]
        Farsi,
        /// <summary>
        /// Finnish (fi)
        /// </summary>
        [LanguageName_ISO639_1("fi")]
        Finnish,
        /// <summary>
        /// French (fr)
        /// </summary>
        [LanguageName_ISO639_1("fr")]
        French,
        /// <summary>
        /// Gaelic (gd)
        /// </summary>
        [LanguageName_ISO639_1("gd")]
        Gaelic,
        /// <summary>
        /// German (de)
        /// </summary>
        [LanguageName_ISO639_1("de")]
        German,
        /// <summary>
        /// Greek (el)
        /// </summary>
        [LanguageName_ISO639_1("el")]
        Greek,
        /// <summary>
        /// Hebrew (he)
        /// </summary>
        [LanguageName_ISO639_1("he")]
        Hebrew,
        /// <summary>
        /// Hindi (hi)
        /// </summary>
        [LanguageName_ISO639_1("hi")]
        Hindi,
        /// <summary>
        /// Hungarian (hu)
        /// </summary>
        [LanguageName_ISO639_1("hu")]
        Hungarian,
        /// <summary>
        /// Icelandic (is)
        /// </summary>
        [LanguageName_ISO639_1("is")]
        Icelandic,
        /// <summary>
        /// Indonesian (id)
        /// </summary>
        [LanguageName_ISO639_1("id")]
        Indonesian,
        /// <summary>
        /// Italian (it)
        /// </summary>
        [LanguageName_ISO639_1("it")]
        Italian,
        /// <summary>
        /// Japanese (ja)
        /// </summary>
        [LanguageName_ISO639_1("ja")]
        Japanese,
        /// <summary>
        /// Korean (ko)
        /// </summary>
        [LanguageName_ISO639_1("ko")]
        Korean,
        /// <summary>
        /// Latvian (lv)
        /// </summary>
        [LanguageName_ISO639_1("lv")]
        Latvian,
        /// <summary>
        /// Lithuanian (lt)
        /// </summary>
        [LanguageName_ISO639_1("lt")]
        Lithuanian,
        /// <summary>
        /// Macedonian (mk)
        /// </summary>
        [LanguageName_ISO639_1("mk")]
        Macedonian,
        /// <summary>
        /// Malaysian (ms)
        /// </summary>
        [LanguageName_ISO639_1("ms")]
        Malaysian,
        /// <summary>
        /// Maltese (mt)
        /// </summary>
        [LanguageName_ISO639_1("mt")]
        Maltese,
        /// <summary>
        /// Norwegian (nb;nn;no)
        /// </summary>
        [LanguageName_ISO639_1("nb", "nn", "no")]
        Norwegian,
        /// <summary>
        /// Polish (pl)
        /// </summary>
        [LanguageName_ISO639_1("pl")]
        Polish,
        /// <summary>
        /// Portuguese (pt)
        /// </summary>
        [LanguageName_ISO639_1("pt")]
        Portuguese,
        /// <summary>
        /// Rhaeto-Romanic (rm)
        /// </summary>
        [LanguageName_ISO639_1("rm")]
        RhaetoRomanic,
        /// <summary>
        /// Romanian (ro)
        /// </summary>
        [LanguageName_ISO639_1("ro")]
        Romanian,
        /// <summary>
        /// Russian (ru)
        /// </summary>
        [LanguageName_ISO639_1("ru")]
        Russian,
        /// <summary>
        /// Sami (sz)
        /// </summary>
        [LanguageName_ISO639_1("sz")]
        Sami,
        /// <summary>
        /// Serbian (sr)
        /// </summary>
        [LanguageName_ISO639_1("sr")]
        Serbian,
        /// <summary>
        /// Slovak (sk)
        /// </summary>
        [LanguageName_ISO639_1("sk")]
        Slovak,
        /// <summary>
        /// Slovenian (sl)
        /// </summary>
        [LanguageName_ISO639_1("sl")]
        Slovenian,
        /// <summary>
        /// Sorbian (sb)
        /// </summary>
        [LanguageName_ISO639_1("sb")]
        Sorbian,
        /// <summary>
        /// Spanish (es)
        /// </summary>
        [LanguageName_ISO639_1("es")]
        Spanish,
        /// <summary>
        /// Sutu (sx)
        /// </summary>
        [LanguageName_ISO639_1("sx")]
        Sutu,
        /// <summary>
        /// Swedish (sv)
        /// </summary>
        [LanguageName_ISO639_1("sv")]
        Swedish,
        /// <summary>
        /// Thai (th)
        /// </summary>
        [LanguageName_ISO639_1("th")]
        Thai,
        /// <summary>
        /// Tsonga (ts)
        /// </summary>
        [LanguageName_ISO639_1("ts")]
        Tsonga,
        /// <summary>
        /// Tswana (tn)
        /// </summary>
        [LanguageName_ISO639_1("tn")]
        Tswana,
        /// <summary>
        /// Turkish (tr)
        /// </summary>
        [LanguageName_ISO639_1("tr")]
        Turkish,
        /// <summary>
        /// Ukrainian (uk)
        /// </summary>
        [LanguageName_ISO639_1("uk")]
        Ukrainian,
        /// <summary>
        /// Urdu (ur)
        /// </summary>
        [LanguageName_ISO639_1("ur")]
        Urdu,
        /// <summary>
        /// Venda (ve)
        /// </summary>
        [LanguageName_ISO639_1("ve")]
        Venda,
        /// <summary>
        /// Vietnamese (vi)
        /// </summary>
        [LanguageName_ISO639_1("vi")]
        Vietnamese,
        /// <summary>
        /// Xhosa (xh)
        /// </summary>
        [LanguageName_ISO639_1("xh")]
        Xhosa,
        /// <summary>
        /// Zulu (zu)
        /// </summary>
        [LanguageName_ISO639_1("zu")]
        Zulu,
        /// <summary>
        /// Yiddish (ji)
        /// </summary>
        [LanguageName_ISO639_1("ji")]
        Yiddish,

        // Spellings used by the callers; without the attribute, so the lookup by language code skips them
        Unknown = None, unknown = None, en = English, English_eng = English, de = German, German_deu = German,
        Afrikaans_afr = Afrikaans, Rhaeto = RhaetoRomanic,
    }
}
