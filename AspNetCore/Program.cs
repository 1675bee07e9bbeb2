using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AspNetCore
{
    /// <summary>
    /// Renders one view with a model from a JSON file and prints the text:
    /// AspNetCore &lt;view path&gt; &lt;model.json&gt;
    /// </summary>
    public static class Program
    {
        public static Task<int> Main(string[] args)
        {
            return RunAsync(args, Console.Out, Console.Error);
        }

        /// <summary>
        /// Returns the exit code: 0 when the view was printed, 1 for wrong arguments, a view path
        /// that does not exist or a model file that cannot be read.
        /// </summary>
        public static async Task<int> RunAsync(string[] args, TextWriter output, TextWriter error)
        {
            if (args.Length != 2)
            {
                error.WriteLine("Usage: AspNetCore <view path> <model.json>");
                return 1;
            }
            try
            {
                output.Write(await new ViewRenderer().RenderAsync(args[0], args[1]));
                return 0;
            }
            catch (ViewNotFoundException e)
            {
                error.WriteLine(e.Message);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
            {
                error.WriteLine($"Cannot read the model file '{args[1]}': {e.Message}");
            }
            return 1;
        }
    }
}
