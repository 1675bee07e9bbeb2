using System;
using System.Dynamic;
using System.IO;
using System.Threading.Tasks;
using System.Diagnostics;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Newtonsoft.Json;

namespace AspNetCore
{
    /// <summary>
    /// Renders the compiled mail and Slack views through ASP.NET Core's Razor view engine, with the
    /// model read from a JSON file.
    /// </summary>
    public class ViewRenderer
    {
        private readonly IServiceProvider services;

        public ViewRenderer()
        {
            var collection = new ServiceCollection();
            var listener = new DiagnosticListener("Microsoft.AspNetCore");
            collection.AddSingleton(listener);
            collection.AddSingleton<DiagnosticSource>(listener);
            collection.AddSingleton<IWebHostEnvironment>(new RendererEnvironment());
            collection.AddMvcCore()
                .AddRazorViewEngine()
                .ConfigureApplicationPartManager(manager => manager.ApplicationParts.Add(new CompiledRazorAssemblyPart(typeof(ViewRenderer).Assembly)));
            services = collection.BuildServiceProvider();
        }

        /// <summary>
        /// Renders the view at an app-relative path such as
        /// "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_en-US.cshtml". The JSON is read as
        /// the view's model type; a view typed dynamic gets an ExpandoObject.
        /// </summary>
        /// <exception cref="ViewNotFoundException">No view is registered at the path.</exception>
        /// <exception cref="IOException">The model file cannot be read.</exception>
        /// <exception cref="JsonException">The model file is not JSON of the model type, or is empty or null.</exception>
        public async Task<string> RenderAsync(string viewPath, string modelFile)
        {
            var result = services.GetRequiredService<IRazorViewEngine>().GetView(null, viewPath, true);
            if (!result.Success)
            {
                throw new ViewNotFoundException($"View '{viewPath}' was not found. Searched: {string.Join(", ", result.SearchedLocations)}");
            }
            var view = (RazorView)result.View;
            var modelType = GetModelType(view.RazorPage.GetType());
            var json = File.ReadAllText(modelFile);
            var model = (modelType == typeof(object) ? JsonConvert.DeserializeObject<ExpandoObject>(json) : JsonConvert.DeserializeObject(json, modelType))
                ?? throw new JsonSerializationException("The file holds no model.");

            var httpContext = new DefaultHttpContext { RequestServices = services };
            var actionContext = new ActionContext(httpContext, new RouteData(), new ActionDescriptor());
            var viewData = new ViewDataDictionary(services.GetRequiredService<IModelMetadataProvider>(), new ModelStateDictionary()) { Model = model };
            var tempData = services.GetRequiredService<ITempDataDictionaryFactory>().GetTempData(httpContext);
            using (var writer = new StringWriter())
            {
                await view.RenderAsync(new ViewContext(actionContext, view, viewData, tempData, writer, new HtmlHelperOptions()));
                return writer.ToString();
            }
        }

        /// <summary>
        /// The TModel of the page's RazorPage&lt;TModel&gt; base; object for a dynamic page.
        /// </summary>
        private static Type GetModelType(Type pageType)
        {
            while (!pageType.IsGenericType || pageType.GetGenericTypeDefinition() != typeof(RazorPage<>))
            {
                pageType = pageType.BaseType;
            }
            return pageType.GetGenericArguments()[0];
        }
    }

    /// <summary>
    /// The host facts the view engine asks for. Views are compiled into this assembly, so no file
    /// is read from the content or web root.
    /// </summary>
    internal class RendererEnvironment : IWebHostEnvironment
    {
        public string ApplicationName { get; set; } = typeof(RendererEnvironment).Assembly.GetName().Name;
        public string EnvironmentName { get; set; } = "Production";
        public string ContentRootPath { get; set; } = AppContext.BaseDirectory;
        public IFileProvider ContentRootFileProvider { get; set; } = new NullFileProvider();
        public string WebRootPath { get; set; } = AppContext.BaseDirectory;
        public IFileProvider WebRootFileProvider { get; set; } = new NullFileProvider();
    }

    public class ViewNotFoundException : Exception
    {
        public ViewNotFoundException(string message) : base(message)
        {
        }
    }
}
