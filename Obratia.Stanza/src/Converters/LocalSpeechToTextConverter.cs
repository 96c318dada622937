using System;

namespace Obratia.Stanza.Converters {

	public partial class LocalSpeechToTextConverter : IDisposable {

		private bool IsBlockedResult(dynamic? result) {
			string? resultText = (string?)result?.text?.Value?.Trim();
			if (string.IsNullOrEmpty(resultText)) return false;
			if (silence.IsMatch(resultText)) return true;
			if (copyright.IsMatch(resultText)) return true;
			if (subscribe.IsMatch(resultText) && ((result.confidence?.Value ?? 0) < 0.80 || (result.energy?.Value ?? 0) < 0.01)) return true;
			return false;
		}

		/// <summary>
		/// Does nothing while _replacePrevious is set. Otherwise it reports the same progress
		/// twice: once tagged "converting_speech" on the project's file-updates channel, and once
		/// plain.
		/// </summary>
		private void UpdateClientProgress(float progress) {
			if (_replacePrevious) {
				return;
			}
			_longRunningOperationsNotificator.ReportOperationProgress("converting_speech", progress, _operationId, $"file-updates-{_projectDto.Id}");
			_longRunningOperationsNotificator.ReportOperationProgress(progress, _operationId);
		}


		/// <summary>
		/// The language code is compared without regard to case, and underscores count as hyphens.
		/// So "en_ca" or "EN-GB" select British spelling.
		/// </summary>
		private bool UseBritishSpelling => !string.IsNullOrEmpty(_language) && (
			string.Equals(_language.Replace("_","-"), "en-GB", StringComparison.OrdinalIgnoreCase) ||
			string.Equals(_language.Replace("_","-"), "en-CA", StringComparison.OrdinalIgnoreCase));

		/// <summary>
		/// Calls the two-argument overload with false.
		/// </summary>
		private void ProcessRecognizerResult(string result) {
			ProcessRecognizerResult(result, false);
		}

	}
}
