/*
 * Defines the v2 profile update request, which extends the v1 fields with a gallery version and a
 * list of picture strings; its replies carry Profile, Details and Gallery. Validate runs one
 * shared validator.
 */
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
	public class UpdateProfileV2 : ClientRequest {
		public string cmd = "Player.updateProfile_v2";
		public int profileVersion;
		public int detailsVersion;
		/// <summary>
		/// Three version numbers, one each for Profile, Details and Gallery, and each has its own
		/// mismatch error code.
		/// </summary>
		public int galleryVersion;
		public Payload.Gender gender;
		public string avatarUrl;
		public string fullName;
		public string location;
		public string phoneNumber;
		public string workingEmail;
		public string website;
		public string info;
		public string graduate;
		public string work;
		public Payload.SkinColor skinColor;
		/// <summary>
		/// Has the same List&lt;string&gt; shape as Gallery.pictures in the replies.
		/// </summary>
		public List<string> pictures;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Player.updateProfileOk_v2";
			public Profile profile;
			public Details details;
			public Gallery gallery;
		}

		public sealed class OnError : ServerErrorResponse {
			public enum Errors {
				ErrorProfileNotFound = 1,
				GuestAuth = 2,
				ProfileVersionMismatch = 3,
				DetailsVersionMismatch = 4,
				WorkingEmailNotValid = 5,
				/// <summary>
				/// Codes 1 to 5 match the v1 enum; 6 is added for the gallery.
				/// </summary>
				GalleryVersionMismatch = 6
			}

			public string cmd = "Player.updateProfileError_v2";
			public Profile profile;
			public Details details;
			public Gallery gallery;
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();
		sealed class Validator : AbstractRequestValidator<UpdateProfileV2> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Player.updateProfile_v2");
				RuleFor(_ => _.fullName).NotNull();
				RuleFor(_ => _.gender).NotNull();
				RuleFor(_ => _.avatarUrl).NotNull();
				RuleFor(_ => _.skinColor).NotNull();
			}
		}
	}
}
