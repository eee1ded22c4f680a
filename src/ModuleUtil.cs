/*
 * Asks the CRM plugin servlet for its modules with a GETMODULES action and maps each non-empty
 * module element from the XML reply to a fixed key. Organization and Users are added only if at
 * least one module was found; on any exception the table is emptied, the error logged, and the
 * empty table returned.
 */
using System;
using System.Collections;
using System.Text;
	public class ModuleUtil
	{
		public static Hashtable getModules()
		{
			Hashtable moduleList = new Hashtable();
			bool isCurrentModule=false;
			try
			{
					StringBuilder sbUrl = new StringBuilder(CommonModule._EvdezaCRMUrl);
					sbUrl.Append("OfficePluginServlet.do?");
					StringBuilder xmlparam = new StringBuilder();
					xmlparam.Append("&olAction=GETMODULES");
					string objResponse = AccessCRM.urlAccess(sbUrl.ToString(), xmlparam.ToString(), false);
					string contactModule = XMLUtil.getSingleElementValue(objResponse, "Contacts");
					string leadModule = XMLUtil.getSingleElementValue(objResponse, "Leads");
					string accountModule = XMLUtil.getSingleElementValue(objResponse, "Accounts");
					string potentialModule = XMLUtil.getSingleElementValue(objResponse, "Potentials");
			 
					if (contactModule.Equals("") == false)
					{
						moduleList.Add("Contact", contactModule);
						isCurrentModule = true;
					}
					if (leadModule.Equals("") == false)
					{
						moduleList.Add("Lead", leadModule);
						isCurrentModule = true;
					}
					if (accountModule.Equals("") == false)
					{
						moduleList.Add("Account", accountModule);
						isCurrentModule = true;
					}
		
					if (potentialModule.Equals("") == false)
					{
						// Hashtable keys are case-sensitive by default, so callers must look this
						// one up in lowercase, unlike the other capitalized keys.
						moduleList.Add("potential", potentialModule);
						isCurrentModule = true;
					}
		            
					if (isCurrentModule)
					{
						moduleList.Add("Organization", XMLUtil.getSingleElementValue(objResponse, "Organization"));
						
						moduleList.Add("User", XMLUtil.getSingleElementValue(objResponse, "Users"));
					} 
		
			}
			catch (Exception ee)
			{
				// Drops entries added before the failure so a partial table is not returned.
				moduleList.Clear();
				CommonModule.LogTheMessage(ee.ToString(),"getModules","info","");
			}
			return moduleList;
		}
	}
