/*
 * Builds the Recognizer in InitVosk; it is initialized at 16 kHz with the configured language, or
 * "en", only when dibModules.refineTiming is set.
 */
using Obratia.Stanza.AtsRunner;


namespace AIRender;


public class VoskModel
{
    public Recognizer? recognizer;
    DibModules dibModules;

    const int SampleRate = 16000;
    private Configuration? configuration;

    public VoskModel(DibModules dibModules, Configuration configuration)
    {
        recognizer = null;
        this.dibModules = dibModules;
        this.configuration = configuration;
    }

    public async Task InitVosk(CancellationToken token)
    {
        // Replaced on every call, even when refineTiming is false and Init is skipped.
        recognizer = new Recognizer();
        if (dibModules.refineTiming) {
            await Task.Run(() => recognizer!.Init(SampleRate, "", configuration!.language?.ToString() ?? "en"));
        }
    }
}
