/*
 * Abstract plug-in base; m_context stays null until Initial runs, so an override that skips the
 * base call leaves it unset.
 */
using System;

namespace CommonInterface
{
    public abstract class CPlugIn
    {
        public virtual void Initial(IPlugInContext context)
        {
            m_context = context;
        }

        public abstract void RegisterMenu(object flexToolbarsManager);

        protected IPlugInContext m_context;

        public abstract String PlugInID { get; }

    }
}
