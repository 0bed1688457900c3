/*
 * Builds the providers of the occurrences chart page from the connection that the page's
 * DatabaseName picks out of Application["Databases"]. The main provider reads all of tb_taloes in
 * ID_TALAO order and becomes the page's DataProvider. Graphs 1 and 2 share one query that counts
 * slips per TAL_BAIRRO, and graph 3 counts them per day.
 */
using System.Collections.Generic;
using System.Configuration;
using COMPONENTS;
using COMPONENTS.Data;
using gcmenterprise.DataPages;

namespace gcmenterprise.DataProviders
{
    /// <summary>
    /// The table provider of tb_taloes.
    /// </summary>
    public class tb_taloesProvider
    {
        public GeneralDataProvider DataProvider;
    }

    public class Gr_fico_de_Ocorr_nciasPageProvider
    {
        public tb_taloesProvider MainProvider = new tb_taloesProvider();
        public GeneralDataProvider Graph1GraphProvider;
        public GeneralDataProvider Graph2GraphProvider;
        public GeneralDataProvider Graph3GraphProvider;
        public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();

        public Gr_fico_de_Ocorr_nciasPageProvider(GeneralDataPage Page)
        {
            ConnectionStringSettings Database = ((Databases)Page.Application["Databases"])[Page.DatabaseName];
            MainProvider.DataProvider = new GeneralDataProvider(Database, "SELECT * FROM tb_taloes", "ORDER BY ID_TALAO");
            // Because the page gets this same object, the positioning commands of GeneralDataPage
            // move the main provider.
            Page.DataProvider = MainProvider.DataProvider;
            // Occurrences per neighbourhood, and per day of the slips that have a date.
            string PorBairro = "SELECT TAL_BAIRRO AS BAIRRO, COUNT(*) AS OCORRENCIAS FROM tb_taloes";
            Graph1GraphProvider = new GeneralDataProvider(Database, PorBairro, "GROUP BY TAL_BAIRRO ORDER BY TAL_BAIRRO");
            Graph2GraphProvider = new GeneralDataProvider(Database, PorBairro, "GROUP BY TAL_BAIRRO ORDER BY TAL_BAIRRO");
            // MySQL's DATE_FORMAT makes a YYYY-MM-DD text, so two slips at different hours of one
            // day give one row with OCORRENCIAS 2, and ordering the text is chronological. HAVING
            // drops the group of slips with no TAL_DATA.
            Graph3GraphProvider = new GeneralDataProvider(Database, "SELECT DATE_FORMAT(TAL_DATA, '%Y-%m-%d') AS DATA_TALAO, COUNT(*) AS OCORRENCIAS FROM tb_taloes", "GROUP BY DATA_TALAO HAVING DATA_TALAO IS NOT NULL ORDER BY DATA_TALAO");
        }

        public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return new GeneralDataProviderItem();
        }

        /// <summary>
        /// The page has no rules for its record: nothing is added to Item.Errors.
        /// </summary>
        public void Validate(GeneralDataProviderItem Item)
        {
        }
    }
}
