/*
 * Fixed table of questionnaire sections, kept as a flat list in which each entry points to its
 * parent by MainID and states by TypeRCB which kind of organisation fills it. Registrars get the
 * Emitent, Tagent, Nominal and rating branches, depositories get the Service branch, specialized
 * depositories get the Specdep entries, and All entries are common to every kind. The list is an
 * initialized field, so every new Tree carries its own fresh copy, and changing one instance's
 * list leaves other instances untouched.
 */
using System.Collections.Generic;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// A section of the questionnaire. Its tab is "tab" + ID without underscores; MainID names the
    /// parent section ("" at the top); Type is the kind of organisation that fills it.
    /// </summary>
    public class TreeItemAnketa
    {
        /// <summary>
        /// ID must be unique, and because the tab name drops underscores it must stay unique after
        /// that too: Filial_Emitent gives tabFilialEmitent, so a new ID FilialEmitent would clash
        /// with it.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Name need not be unique, as the two technical sections show, so it cannot serve as a
        /// key.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Type may differ from the parent's: ServiceSpecdep is Specdep although its parent Service
        /// is Depozitory.
        /// </summary>
        public TypeRCB Type { get; set; }
        /// <summary>
        /// MainID holds the parent's ID, not its Name, so it must match an ID in the list exactly,
        /// underscores included; the list nests up to three levels, as in Emitent, EmitentPif,
        /// ReestrPif.
        /// </summary>
        public string MainID { get; set; }
    }

    /// <summary>
    /// The sections of the questionnaire in the order of the tree, each parent before its children.
    /// </summary>
    public class Tree
    {
        /// <summary>
        /// Order matters: a child always follows its parent, so walking the list once meets every
        /// parent before its children. For example, ReestrPif comes after EmitentPif, which comes
        /// after Emitent.
        /// </summary>
        public List<TreeItemAnketa> _listItemAnketa = new List<TreeItemAnketa>
        {
            new TreeItemAnketa { ID = "Period", Name = "Отчетный период", Type = TypeRCB.All, MainID = "" },
            new TreeItemAnketa { ID = "Info", Name = "Общие сведения", Type = TypeRCB.All, MainID = "" },
            new TreeItemAnketa { ID = "License", Name = "Лицензии", Type = TypeRCB.All, MainID = "Info" },
            new TreeItemAnketa { ID = "Director", Name = "Органы управления", Type = TypeRCB.All, MainID = "Info" },
            new TreeItemAnketa { ID = "Contact", Name = "Адреса и контакты", Type = TypeRCB.All, MainID = "Info" },
            new TreeItemAnketa { ID = "Filial", Name = "Филиалы", Type = TypeRCB.All, MainID = "Info" },
            new TreeItemAnketa { ID = "Finance", Name = "Финансовые показатели", Type = TypeRCB.All, MainID = "" },
            new TreeItemAnketa { ID = "FinanceResults", Name = "Отчет о финансовых результатах", Type = TypeRCB.All, MainID = "Finance" },
            new TreeItemAnketa { ID = "Emitent", Name = "Эмитенты", Type = TypeRCB.Registrator, MainID = "" },
            new TreeItemAnketa { ID = "Reestr", Name = "Реестры владельцев эмиссионных ЦБ", Type = TypeRCB.Registrator, MainID = "Emitent" },
            new TreeItemAnketa { ID = "OperVolume", Name = "Количество операций", Type = TypeRCB.Registrator, MainID = "Emitent" },
            new TreeItemAnketa { ID = "Filial_Emitent", Name = "Эмитенты филиалов", Type = TypeRCB.Registrator, MainID = "Emitent" },
            new TreeItemAnketa { ID = "EmitentPif", Name = "Паевые инвестиционные фонды", Type = TypeRCB.Registrator, MainID = "Emitent" },
            new TreeItemAnketa { ID = "ReestrPif", Name = "Реестры владельцев инвестиционных паев", Type = TypeRCB.Registrator, MainID = "EmitentPif" },
            new TreeItemAnketa { ID = "EmitentIcu", Name = "Ипотечные сертификаты участия", Type = TypeRCB.Registrator, MainID = "Emitent" },
            new TreeItemAnketa { ID = "ReestrIcu", Name = "Реестры владельцев ипотечных сертификатов", Type = TypeRCB.Registrator, MainID = "EmitentIcu" },
            new TreeItemAnketa { ID = "Tagent", Name = "Трансфер-агенты", Type = TypeRCB.Registrator, MainID = "" },
            new TreeItemAnketa { ID = "TagentEmitent", Name = "Эмитенты трансфер-агентов", Type = TypeRCB.Registrator, MainID = "Tagent" },
            new TreeItemAnketa { ID = "Nominal", Name = "Номинальные держатели", Type = TypeRCB.Registrator, MainID = "" },
            new TreeItemAnketa { ID = "NominalEmitent", Name = "Ценные бумаги номинальных держателей", Type = TypeRCB.Registrator, MainID = "Nominal" },
            new TreeItemAnketa { ID = "Service", Name = "Депозитарное обслуживание", Type = TypeRCB.Depozitory, MainID = "" },
            new TreeItemAnketa { ID = "ServiceSecurities", Name = "Ценные бумаги на обслуживании", Type = TypeRCB.Depozitory, MainID = "Service" },
            new TreeItemAnketa { ID = "ServiceQuantity", Name = "Учет ценных бумаг", Type = TypeRCB.Depozitory, MainID = "Service" },
            new TreeItemAnketa { ID = "ServiceSpecdep", Name = "Фонды на обслуживании", Type = TypeRCB.Specdep, MainID = "Service" },
            new TreeItemAnketa { ID = "ServiceSpecdepOther", Name = "Итоги по фондам", Type = TypeRCB.Specdep, MainID = "ServiceSpecdep" },
            new TreeItemAnketa { ID = "TechPersonReg", Name = "Технические средства и персонал", Type = TypeRCB.Registrator, MainID = "" },
            new TreeItemAnketa { ID = "TechPersonDepo", Name = "Технические средства и персонал", Type = TypeRCB.Depozitory, MainID = "" },
            new TreeItemAnketa { ID = "Insur", Name = "Страхование", Type = TypeRCB.All, MainID = "" },
            new TreeItemAnketa { ID = "RatingReg", Name = "Рейтинг регистратора", Type = TypeRCB.Registrator, MainID = "" },
            new TreeItemAnketa { ID = "RatingRegEmitent", Name = "Эмитенты для рейтинга", Type = TypeRCB.Registrator, MainID = "RatingReg" },
            new TreeItemAnketa { ID = "RatingRegEmitentOther", Name = "Фонды и облигации для рейтинга", Type = TypeRCB.Registrator, MainID = "RatingReg" },
            new TreeItemAnketa { ID = "RatingDepo", Name = "Рейтинг депозитария", Type = TypeRCB.Depozitory, MainID = "" },
            new TreeItemAnketa { ID = "RatingSpecdep", Name = "Рейтинг специализированного депозитария", Type = TypeRCB.Specdep, MainID = "" }
        };
    }
}
