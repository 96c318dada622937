/*
 * Writes one segment's WebVTT container through the stream's NativeWrite callback. The writer's
 * index begins lazily on the first Write or Drain. Drain ends the index with a null sample and
 * closes the stream. Dispose ends the index only if it was begun and not yet ended, then releases
 * the writer and context.
 */
using System;
using System.IO;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models;

public class MetadataMediaModel : IDisposable
{
   private readonly CContainerWriter _writer;
   private bool _writerEnded;
   private readonly CSwigStream.WriteCallback _writeCallback;
   private readonly Stream _mediaStream;
   private readonly CContainerStreamContext _containerStreamContext;

   public MetadataMediaModel(CSubtitleProperties properties, Stream mediaStream)
   {
      _mediaStream = mediaStream;
      // mediaStream must be a FileStreamModel, otherwise the cast throws. The delegate is held in
      // a field so it stays reachable as long as the model.
      _writeCallback = new CSwigStream.WriteCallback(((FileStreamModel)mediaStream).NativeWrite);
      using var swigStream = new CSwigStream(_writeCallback);
      _containerStreamContext = new CContainerStreamContext(swigStream);
      _writer = CContainerWriter.Create(_containerStreamContext, ContainerFormat.VTT);
      ResultEx.Check(_writer.AddSubtitleMedia(properties));
      // Set to true here so that disposing a model that never wrote skips EndIndex.
      _writerEnded = true;
   }

   private bool _begun = false;

   private void BeginWriter()
   {
      if (_begun)
      {
         return;
      }

      ResultEx.Check(_writer.BeginIndex());
      _writerEnded = false;
      _begun = true;
   }

   public void Dispose()
   {
      if (!_writerEnded)
      {
         if (_writer is not null)
         {
            ResultEx.Check(_writer.EndIndex());
         }

         _writerEnded = true;
      }

      _writer?.Dispose();
      _containerStreamContext?.Dispose();
   }

   public void Drain()
   {
      BeginWriter();
      if (_writer is not null)
      {
         ResultEx.Check(_writer.WriteSubtitleSample(0, null));
      }

      if (_writer is not null)
      {
         ResultEx.Check(_writer.EndIndex());
      }

      _writerEnded = true;
      _mediaStream.Close();
   }

   public void Write(CSubtitleSample sample)
   {
      BeginWriter();
      ResultEx.Check(_writer.WriteSubtitleSample(0, sample));
   }
}
