/*
 * Declares a RapportoControllo validator with no rules, so every instance validates successfully.
 */
using Android.Content;
using App.Garvedor.Domain;
using FluentValidation;
using AlveRen.Parsing;

namespace App.Garvedor.mysql.Validators {
    public class Rct3Validator : AbstractValidator<RapportoControllo> {

        public Rct3Validator() {
        }
    }
}
