/*
 * Installs a process-wide Tokinet resource provider and hands it out. ResourceFactory builds one
 * YoshikiManager and one TokishoSiteManager and returns those same instances on every read. Init
 * installs the factory only when TokinetResources has none yet, so a provider registered earlier
 * is kept.
 */
using Legal.G2Bridge.Tokinet.DataModel.Site;
using Legal.G2Bridge.Tokinet.DataModel.Yoshiki;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    public static class G2TokinetResourceManager
    {
        class ResourceFactory : ITokinetResources
        {
            YoshikiManager _yoshikiMgr;
            TokishoSiteManager _tokishoMgr;
            public ResourceFactory()
            {
                _yoshikiMgr = new YoshikiManager();
                _tokishoMgr = new TokishoSiteManager();
            }

			#region ITokinetResources メンバ

            public IYoshikiManager YoshikiManager
            {
                get { return _yoshikiMgr; }
            }

            public ITokishoSiteManager TokishoSiteManager
            {
                get { return _tokishoMgr; }
            }
			#endregion
		}

        public static void Init()
        {
            if (!TokinetResources.HasResources)
            {
                TokinetResources.Resources = new ResourceFactory();
            }
        }

        public static ITokinetResources Resources
        {
            get 
            {
                // Because Init is called here, callers do not need to call it first.
                Init();
                return TokinetResources.Resources; 
            }
        }
    }
}
