/*
 * Creates, updates and removes the programs of a project, and supplies a blank program template.
 * DescribeProgram builds an unsaved program with the default name, an empty project id and a blank
 * TTML document, and returns it as a DTO. AddProgram saves a new program and stores either that
 * same blank document or the caller's TTML after it has been parsed and re-serialized. It then
 * tells the project's file-updates group. UpdateProgram adds the permission and transcription-lock
 * checks before delegating the update. RemoveProgram deletes the row, drops the program's
 * profanity filter registry entry, and notifies the same group.
 */
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub
{
	public Task<Dto.ProgramDto> DescribeProgram()
	{
		// Guid.Empty stands in as the project id because this program is never saved. Its TTML
		// text matches the default in AddProgram, so a change to one template should be made to
		// the other as well.
		var pt = new Obratia.Stanza.Persistence.Program(Defaults.ProgramName(),
			Guid.Empty)
		{
			Ttml =
				"""
				<?xml version="1.0" encoding="UTF-8"?>
				<tt xmlns="http://www.w3.org/ns/ttml"
				    xmlns:tts="http://www.w3.org/ns/ttml#styling"
				    xmlns:ttp="http://www.w3.org/ns/ttml#parameter"
				    xmlns:ttm="http://www.w3.org/ns/ttml#metadata"
				    xmlns:tele="http://www.obratia.net"
				    xmlns:ebutts="urn:ebu:tt:style"
				    xml:lang="en"
				    ttp:timeBase="media">
				    <head>
				        <styling>
				            <style xml:id="defaultStyle" tts:fontFamily="proportionalSansSerif" tts:fontSize="100%" tts:textAlign="center"/>

				            <style xml:id="bold" tts:fontWeight="bold"/>
				            <style xml:id="italic" tts:fontStyle="italic"/>
				            <style xml:id="underline" tts:textDecoration="underline"/>

				            <style xml:id="alignStart" tts:textAlign="start"/>
				            <style xml:id="alignLeft" tts:textAlign="left"/>
				            <style xml:id="alignCenter" tts:textAlign="center"/>
				            <style xml:id="alignEnd" tts:textAlign="end"/>
				            <style xml:id="alignRight" tts:textAlign="right"/>
				        </styling>
				        <layout>
				            <region xml:id="Top" tts:origin="10% 10%" tts:extent="80% 80%"
				                tts:displayAlign="before"/>
				            <region xml:id="Center" tts:origin="10% 10%" tts:extent="80% 80%"
				                tts:displayAlign="center"/>
				            <region xml:id="Bottom" tts:origin="10% 10%" tts:extent="80% 80%"
				                tts:displayAlign="after"/>
				        </layout>
				    </head>
				    <body style="defaultStyle">
				        <div>
				        </div>
				    </body>
				</tt>

				"""
		};
		// No awaited work happens here, so the DTO is wrapped in a completed task.
		return Task.FromResult(ProgramDto.FromProgram.Invoke(pt));
	}
	public async Task<Result> AddProgram(ProgramDto program)
	{
		if (!_userAuthenticator.CanPerformAction(ActionType.ManagePrograms))
		{
			return new NotAuthorized();
		}

		// Only the name and project id are taken from the DTO. An empty or null Ttml gets the
		// blank template, while other input goes through TtmlWrapper.Create and is stored as
		// re-serialized, not as sent.
		var newProgram = new Persistence.Program(program.Name, program.ProjectId)
		{
			Ttml = string.IsNullOrEmpty(program.Ttml)
				? """
				  <?xml version="1.0" encoding="UTF-8"?>
				  <tt xmlns="http://www.w3.org/ns/ttml"
				      xmlns:tts="http://www.w3.org/ns/ttml#styling"
				      xmlns:ttp="http://www.w3.org/ns/ttml#parameter"
				      xmlns:ttm="http://www.w3.org/ns/ttml#metadata"
				      xmlns:tele="http://www.obratia.net"
				      xmlns:ebutts="urn:ebu:tt:style"
				      xml:lang="en"
				      ttp:timeBase="media">
				      <head>
				          <styling>
				              <style xml:id="defaultStyle" tts:fontFamily="proportionalSansSerif" tts:fontSize="100%" tts:textAlign="center"/>

				              <style xml:id="bold" tts:fontWeight="bold"/>
				              <style xml:id="italic" tts:fontStyle="italic"/>
				              <style xml:id="underline" tts:textDecoration="underline"/>

				              <style xml:id="alignStart" tts:textAlign="start"/>
				              <style xml:id="alignLeft" tts:textAlign="left"/>
				              <style xml:id="alignCenter" tts:textAlign="center"/>
				              <style xml:id="alignEnd" tts:textAlign="end"/>
				              <style xml:id="alignRight" tts:textAlign="right"/>
				          </styling>
				          <layout>
				              <region xml:id="Top" tts:origin="10% 10%" tts:extent="80% 80%"
				                  tts:displayAlign="before"/>
				              <region xml:id="Center" tts:origin="10% 10%" tts:extent="80% 80%"
				                  tts:displayAlign="center"/>
				              <region xml:id="Bottom" tts:origin="10% 10%" tts:extent="80% 80%"
				                  tts:displayAlign="after"/>
				          </layout>
				      </head>
				      <body style="defaultStyle">
				          <div>
				          </div>
				      </body>
				  </tt>

				  """
				: TtmlWrapper.Create(program.Ttml).ToString()
		};

		await _dbContext.Programs.AddAsync(newProgram);
		// The DTO is built after saving, so clients receive the program as it was persisted.
		await _dbContext.SaveChangesRetryAsync(_logger);
		var programDto = ProgramDto.FromProgram.Invoke(newProgram);

		// The group is keyed by project id only, so every client watching the project's file list
		// hears of the new program.
		await Clients.Group($"file-updates-{program.ProjectId}").NotifyProgramAdded(programDto);

		return new SuccessWithPayload<ProgramDto>(programDto);
	}

	public async Task<Result> UpdateProgram(ProgramDto updatedProgram)
	{
		if (!_userAuthenticator.CanPerformAction(ActionType.ManagePrograms)) { return new NotAuthorized(); }
		// The lock is looked up by the program's own id, after the permission check.
		if (IsLockedByDraftResults(updatedProgram.Id))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

		// UpdateProgramWithoutAuthorization does the actual update; this method contributes only
		// the two guards above.
		var toReturn = await UpdateProgramWithoutAuthorization(updatedProgram);
		return toReturn;
	}

	public async Task<Result> RemoveProgram(ProgramDto program)
	{
		if (!_userAuthenticator.CanPerformAction(ActionType.ManagePrograms))
		{
			return new NotAuthorized();
		}

		// FirstAsync throws when no program has this id, so removing an unknown program fails
		// instead of returning a Result.
		var programToRemove = await _dbContext.Programs.AsQueryable().FirstAsync(other => other.Id == program.Id);
		_dbContext.Programs.Remove(programToRemove);
		await _dbContext.SaveChangesRetryAsync(_logger);

		// The registry entry is dropped only after the delete has been saved, keyed by the removed
		// program's id.
		Obratia.Stanza.Profanity.ProfanityFilterRegistry.Remove(programToRemove.Id);

		// The notification DTO is built from the entity that was removed, so it carries the stored
		// values, not the caller's copy.
		await Clients.Group($"file-updates-{program.ProjectId}").NotifyProgramRemoved(ProgramDto.FromProgram.Invoke(programToRemove));

		return new Success();
	}
}
