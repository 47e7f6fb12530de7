/*
 * A page that places a smart-charging bar chart in the add-ons panel and, once HAL is ready, binds
 * the chart and fills the grid with the SMARTCHG group. Bits that define the SMARTCHG_CHART_BIND
 * attribute carry a domain index as their first value and a role, SOC or CC, as their second. Each
 * distinct index becomes one chart Domain built from its SOC bit and its CC bit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using static TelneVo.Setup.AppData;

namespace TelneVo.Extensions.ModelGauge
{
    internal partial class SmartChargingPage : RegisterGridViewContainedPage
    {
        #region PRIVATE PROPERTY

        const string SmartChgChartBindAttrKey = "SMARTCHG_CHART_BIND";

        #endregion

        #region PUBLIC CONSTRUCTOR

        public SmartChargingPage()
        {
            InitializeComponent();

            RegisterGridViewGroup = "Smart Charging";
        }

        #endregion

        #region OVERRIDE

        protected override void OnHALReady(EventArgs e)
        {
            using (GetUpdateSuspensionOneTimeFlag())
            {
                // With DisableSmartCharging set, neither the chart nor the grid is set up, so the
                // grid stays empty.
                if (!UserConfigs.ProgramConsts.DisableSmartCharging)
                {
                    IEnumerable<Bit> bindingBits = HAL.ModelGaugeBits.AttrDefined(SmartChgChartBindAttrKey);

                    // A bit whose attribute has fewer than two values would make the [0] or [1]
                    // lookups below throw.
                    var bitBindingAttrs = bindingBits.ToDictionary(_bit => _bit, _bit => _bit.Attrs.GetNameableValues(SmartChgChartBindAttrKey).ToArray());

                    // Indexes are strings and sort as text, so "10" comes before "2"; the chart
                    // domains follow this order.
                    string[] domainIndexes = bitBindingAttrs.Select(_attr => _attr.Value[0].Value).OrderBy(_index => _index).Distinct().ToArray();

                    // Single throws when an index has no SOC bit or more than one, and the CC
                    // lookup below does the same, so every index needs exactly one bit of each
                    // role.
                    var domainSOCBits = domainIndexes.ToDictionary(_index => _index, _index => bitBindingAttrs.Single(_attr => _attr.Value[0].Value == _index &&
                                                                                                                               _attr.Value[1].Value == "SOC").Key);

                    var domainCCBits = domainIndexes.ToDictionary(_index => _index, _index => bitBindingAttrs.Single(_attr => _attr.Value[0].Value == _index &&
                                                                                                                              _attr.Value[1].Value == "CC").Key);

                    var domains = domainIndexes.Select(_index => new SmartChgBarChart.Domain(domainSOCBits[_index], domainCCBits[_index])).ToArray();

                    m_SmartChgBarChart.BindBits(domains);

                    SetupRegisterGridView(HAL.GroupBits("SMARTCHG"));
                }
            }
        }

        #endregion
    }
}
