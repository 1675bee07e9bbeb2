#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "C:\src\ManagementService\Mails\Views\MainView-plain_es-ES.cshtml"

#line default
#line hidden
#nullable restore
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7f670a87a1f6833477963c68cf3b237fbb32e0a3", @"/Mails/Views/MainView-plain_es-ES.cshtml")]
    public class Mails_Views_MainView_plain_es_ES : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Core.Cloud.Mails.Messages.AMailModel>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\nWe have got your back(up)\n\n");
            Write(RenderBody());
            WriteLiteral("\n\nEste mensaje ha sido enviado a ");
            Write(Model.Receiver.Address);
            WriteLiteral("\n\n");
#line 7 "C:\src\ManagementService\Mails\Views\MainView-plain_es-ES.cshtml"
 if(Model.ShowUnsubscribeFromNotificationsOption){

#line default
#line hidden
#nullable restore
            WriteLiteral("Si quiere darse de baja ");
#nullable restore
#line 7 "C:\src\ManagementService\Mails\Views\MainView-plain_es-ES.cshtml"
                                                                     Write(Model.WithdrawConsentUrl);

#line default
#line hidden
#nullable disable
            WriteLiteral(", para no recibir más mensajes.\nAl darse de baja, dejará de recibir noticias e informes sobre Eldalin ONE / repoguard.example.");
#nullable restore
#line 7 "C:\src\ManagementService\Mails\Views\MainView-plain_es-ES.cshtml"
                                                                                                                                                                                                                  }

#line default
#line hidden
#nullable disable
            WriteLiteral("\n¿Tienes sed de conocimiento? Mira nuestra <a href=\"https://kb.backupvendor.example/portal/en/kb\">Base de conocimientos</a> o los últimos <a href=\"https://www.youtube.com/channel/CHANNEL_ID\">videos tutoriales</a>.\nRecuerda, que el <a href=\"https://backupvendor.example/support-center/submit-request/\">Equipo de soporte</a> esta aqui para ayudarte\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Eldalin.Core.Cloud.Mails.Messages.AMailModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
